using System.Collections;
using System.Net;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Logging;
using CardPaymentServiceApp.RequestProcessors;
using CardPaymentServiceApp.Settings;

namespace CardPaymentServiceApp.Server
{
    public class WebSocketServer
    {
        private AppSettings settings;
        private const int BufferLength = 8192;
        private readonly Logger log;
        private readonly JsonSerializerOptions jsonOptions = new();
        private bool running = false;
        private readonly HttpListener listener = new();

        public const string Host = "127.0.0.1";
        public const int DefaultPort = 9999;

        private bool UseHttps => settings.UseHttps;

        private int Port => settings.WebSocketPort;
        private string HttpProtocol => settings.UseHttps ? "https" : "http";

        private string WebSocketProtocol => UseHttps ? "wss" : "ws";

        private string ListenerPrefix => $"{HttpProtocol}://{Host}:{Port}/";

        public string Endpoint => $"{WebSocketProtocol}://{Host}:{Port}/";

        public WebSocketServer(Logger logger)
        {
            log = logger;
            // Case-insensitive matching applies to this instance's serializer options. Request
            // fields are read through JsonDocument helpers instead.
            jsonOptions.PropertyNameCaseInsensitive = true;
            settings = AppSettings.Retrieve();
        }

        public void Start()
        {
            // Settings are re-read so that a changed port or scheme is used when the server is
            // started again.
            settings = AppSettings.Retrieve();
            ArgumentNullException.ThrowIfNull(settings);
            log.Print($"{Resource.SettingsPath}: {AppSettings.FilePath}");
            log.Print(settings.ToString());
            if (running) return;
            // The port must lie in 1 to 65535; 0 or 70000, for example, throws before any thread
            // starts.
            if (Port <= 0 || Port > 65535) throw new InvalidWebSocketPortException();
            // A background thread does not keep the process alive on exit.
            var thread = new Thread(ThreadedRun) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            log.Print(Resource.ServerStopping);
            running = false;
            // Stopping the listener makes the blocked GetContext call throw, which the run loop
            // logs. Because running is already false, the loop then ends.
            listener.Stop();
            // Clearing the prefixes lets the next Start add a single prefix built from freshly
            // loaded settings.
            listener.Prefixes.Clear();
        }

        private void ThreadedRun()
        {
            listener.Prefixes.Add(ListenerPrefix);
            listener.Start();
            running = true;
            log.Print(Resource.ServerStarted);
            log.Print(string.Format(Resource.AwaitingConnection, Endpoint));
            while (running)
            {
                try
                {
                    // Errors from a single accept are logged and the loop carries on, so one bad
                    // request does not stop the server.
                    LoopWhileRunning();
                }
                catch (Exception ex)
                {
                    log.Print(ex.GetFormattedExceptionChainMessage());
                }
            }
            log.Print(Resource.ServerStopped);
        }

        private void LoopWhileRunning()
        {
            // This call blocks until a request arrives or the listener is stopped.
            var context = listener.GetContext();
            if (context.Request.IsWebSocketRequest)
            {
                // No subprotocol is requested. Blocking on Result keeps the handshake on this
                // thread before the connection work moves to the pool.
                WebSocket webSocket = context.AcceptWebSocketAsync(null).Result.WebSocket;
                // The continuation runs only if the handler faults and logs the error, so such
                // failures are not lost silently.
                Task.Run(() => HandleConnection(webSocket)).ContinueWith(
                    task => log.Print(task.Exception!.GetFormattedExceptionChainMessage()), TaskContinuationOptions.OnlyOnFaulted);
            }
            else
            {
                // Plain HTTP requests get status 400 and are closed at once.
                context.Response.StatusCode = 400;
                context.Response.Close();
                return;
            }
        }

        private async Task HandleConnection(WebSocket webSocket)
        {
            using var ws = webSocket;
            var buffer = new byte[BufferLength];
            var message = new MemoryStream();
            WebSocketReceiveResult result;
            do
            {
                // Frames are appended until EndOfMessage, so messages larger than the 8192-byte
                // buffer are assembled whole. A 20000-byte message takes at least three reads.
                result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                message.Write(buffer, 0, result.Count);
            } while (!result.EndOfMessage);
            var receivedMessage = Encoding.UTF8.GetString(message.ToArray());
            var response = ProcessReceivedMessage(receivedMessage);
            log.Print(response);
            if (ws.State == WebSocketState.Open)
            {
                var data = Encoding.UTF8.GetBytes(response.ToString());
                // The reply reuses the incoming message type, and EndOfMessage is true there, so
                // the whole response goes out as a single final frame.
                await ws.SendAsync(new ArraySegment<byte>(data), result.MessageType, result.EndOfMessage, CancellationToken.None);
                try
                {
                    // After replying, the server waits for one more frame from the client,
                    // normally its close frame, so that the close status it sends can be echoed
                    // back. Errors here are only logged.
                    result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                }
                catch (WebSocketException ex)
                {
                    log.Print(ex.Message);
                    if (ex.InnerException != null)
                    {
                        log.Print(ex.InnerException.Message);
                    }
                }
                catch (Exception ex)
                {
                    log.Print(ex.Message);
                }
            }
            // The close status and description come from the last receive when the client gave
            // them, and otherwise fall back to a normal closure with empty text.
            ws.CloseAsync(result.CloseStatus ?? WebSocketCloseStatus.NormalClosure, result.CloseStatusDescription ?? "", CancellationToken.None).Wait();
        }

        // As conexões são atendidas em paralelo, mas as requisições são processadas uma de cada vez
        [MethodImpl(MethodImplOptions.Synchronized)]
        private WebSocketResponse ProcessReceivedMessage(string message)
        {
            try
            {
                ArgumentException.ThrowIfNullOrWhiteSpace(message);
                log.Print(Resource.MessageReceived);
                log.Print(message);
                log.Print(Resource.Processing);
                var json = JsonDocument.Parse(message);
                // The same parsed document serves to choose the processor and as its input.
                var response = RequestProcessorFactory.CreateRequestProcessor(json).ProcessRequest(json);
                // Array results are logged item by item with null entries skipped; other result
                // types are logged only through the whole response.
                if (response.Result is string[])
                {
                    foreach (string? item in (IEnumerable)response.Result)
                    {
                        if (item != null)
                        {
                            log.Print(item);
                        }
                    }
                }
                log.Print(Resource.Returning);
                return response;
            }
            catch (Exception ex)
            {
                // Every exception, from blank input or invalid JSON to processor errors, becomes
                // an error response with only its message, so the connection still gets a reply.
                return WebSocketResponse.Error(ex.Message);
            }
        }

        public static WebSocketResponse ProcessObject(dynamic json)
        {
            ArgumentNullException.ThrowIfNull((object)json);
            // Any object is serialized and then parsed again so that the same factory and
            // processors can handle it. Unlike ProcessReceivedMessage, this path takes no lock and
            // lets exceptions reach the caller.
            var jsonDoc = JsonDocument.Parse(JsonSerializer.Serialize(json));
            return RequestProcessorFactory.CreateRequestProcessor(jsonDoc).ProcessRequest(jsonDoc);
        }
    }
}
