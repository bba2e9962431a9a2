// Substituto, só na compilação net48 (Mono), do System.Net.HttpListener: no Mono o IsWebSocketRequest é sempre falso e
// o AcceptWebSocketAsync lança NotImplementedException. Este atende apenas o que o WebSocketServer usa: recebe as conexões
// num TcpListener, faz a troca de protocolo da RFC 6455 e entrega o fluxo ao WebSocketProtocol.CreateFromStream
// (pacote System.Net.WebSockets.WebSocketProtocol). Somente http:// (sem TLS).
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;

namespace System.Net
{
    public class HttpListener
    {
        private TcpListener? tcpListener;

        public List<string> Prefixes { get; } = new();

        public void Start()
        {
            // Only the first prefix is used, and its host must be a literal IP address, so "+",
            // "*" or a host name, which the real HttpListener accepts, make IPAddress.Parse throw
            // here.
            var prefix = new Uri(Prefixes[0]);
            tcpListener = new TcpListener(IPAddress.Parse(prefix.Host), prefix.Port);
            tcpListener.Start();
        }

        public void Stop()
        {
            tcpListener?.Stop();
            tcpListener = null;
        }

        public HttpListenerContext GetContext()
        {
            var listener = tcpListener ?? throw new InvalidOperationException("O listener não foi iniciado.");
            return new HttpListenerContext(new NetworkStream(listener.AcceptSocket(), true));
        }
    }

    public class HttpListenerContext
    {
        private const string WebSocketGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private readonly NetworkStream stream;

        public HttpListenerRequest Request { get; }

        public HttpListenerResponse Response { get; }

        public HttpListenerContext(NetworkStream stream)
        {
            this.stream = stream;
            Request = new HttpListenerRequest(ReadHeaders(stream));
            Response = new HttpListenerResponse(stream);
        }

        public Task<HttpListenerWebSocketContext> AcceptWebSocketAsync(string? subProtocol)
        {
            string key = Request.Headers["Sec-WebSocket-Key"];
            string accept;
            using (var sha1 = SHA1.Create())
            {
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + WebSocketGuid)));
            }
            // Unlike the real AcceptWebSocketAsync, nothing checks that the request is a WebSocket
            // request first, and no Sec-WebSocket-Protocol header is sent for the given
            // subprotocol.
            Response.Write($"HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: {accept}\r\n\r\n");
            var webSocket = WebSocketProtocol.CreateFromStream(stream, true, subProtocol, TimeSpan.FromSeconds(30));
            return Task.FromResult(new HttpListenerWebSocketContext(webSocket));
        }

        // Lê a linha de requisição e os cabeçalhos, até a linha em branco
        private static Dictionary<string, string> ReadHeaders(Stream stream)
        {
            var text = new StringBuilder();
            while (!text.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    break;
                }
                text.Append((char)b);
            }
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] lines = text.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            headers[""] = lines.Length > 0 ? lines[0] : "";
            foreach (string line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            return headers;
        }
    }

    public class HttpListenerRequest
    {
        public Dictionary<string, string> Headers { get; }

        public HttpListenerRequest(Dictionary<string, string> headers)
        {
            Headers = headers;
        }

        public bool IsWebSocketRequest =>
            Headers[""].StartsWith("GET ")
            && Headers.TryGetValue("Upgrade", out string? upgrade) && upgrade.Equals("websocket", StringComparison.OrdinalIgnoreCase)
            && Headers.TryGetValue("Connection", out string? connection) && connection.IndexOf("upgrade", StringComparison.OrdinalIgnoreCase) >= 0
            && Headers.ContainsKey("Sec-WebSocket-Key");
    }

    public class HttpListenerResponse
    {
        private readonly NetworkStream stream;

        public int StatusCode { get; set; } = 200;

        public HttpListenerResponse(NetworkStream stream)
        {
            this.stream = stream;
        }

        public void Close()
        {
            // Every status other than 400 is sent with the reason phrase OK, while the real
            // response uses each code's own description.
            Write($"HTTP/1.1 {StatusCode} {(StatusCode == 400 ? "Bad Request" : "OK")}\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
            stream.Dispose();
        }

        internal void Write(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }
    }

    public class HttpListenerWebSocketContext
    {
        public WebSocket WebSocket { get; }

        public HttpListenerWebSocketContext(WebSocket webSocket)
        {
            WebSocket = webSocket;
        }
    }
}
