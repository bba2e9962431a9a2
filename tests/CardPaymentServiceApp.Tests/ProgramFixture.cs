/*
 * One shared instance serves every test class in the Program collection. Those tests therefore run
 * one after another against the same database and server, and each picks distinct keys for the
 * rows it adds. Send opens a fresh client connection for each message, and the instance overload
 * first serializes an anonymous object to JSON.
 */
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Logging;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Service;
using CardPaymentServiceApp.Settings;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace CardPaymentServiceApp.Tests
{
    // The program as it runs: its settings file pointing at the PostgreSQL stand-in (stubs/db/start-postgres.sh),
    // its WebSocket server listening, and the tables emptied once per run.
    public sealed class ProgramFixture : IDisposable
    {
        public const int Port = 19999;
        private readonly WebSocketServer server;

        public string Token { get; }

        public ProgramFixture()
        {
            // Save writes appsettings.json and caches this instance, so later Retrieve calls in
            // this process see the test port and database; the host carries its port after a
            // comma.
            new AppSettings
            {
                WebSocketPort = Port,
                DatabaseHost = "127.0.0.1,55432",
                DatabaseCatalog = "clinica",
                DatabaseUser = "tef",
                DatabasePassword = "tef",
            }.Save();
            using (var db = new DatabaseContext())
            {
                db.Database.ExecuteSqlRaw("TRUNCATE \"EMP\", \"STR\", \"MTE\", \"RDI\", \"RDI_TEF\", \"GRW\", \"FCX\", \"IFR\", \"IPC\"");
                // CNT is not truncated; its rows are kept and only their counters restart at zero.
                db.Database.ExecuteSqlRaw("UPDATE \"CNT\" SET \"CNT_NUM\" = 0");
            }
            server = new WebSocketServer(Logger.GetInstance());
            server.Start();
            // The token is issued directly through AuthService, after the server starts, for the
            // tests that need a valid one.
            Token = new AuthService().GenerateToken("teste", AuthService.AppGuid);
        }

        public static void Add(params object[] rows)
        {
            using var db = new DatabaseContext();
            db.AddRange(rows);
            db.SaveChanges();
        }

        // Sends one message over the WebSocket, as the reception's pages do, and returns the parsed answer
        public static JsonElement Send(string message)
        {
            using var ws = new ClientWebSocket();
            // Retries a refused connection up to 20 times, 250 ms apart, about five seconds in
            // all; a 21st failure propagates.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    ws.ConnectAsync(new Uri($"ws://127.0.0.1:{Port}/"), CancellationToken.None).Wait();
                    break;
                }
                catch (AggregateException) when (attempt < 20)
                {
                    Thread.Sleep(250);
                }
            }
            ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(message)), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            var buffer = new byte[65536];
            // A single receive of at most 65536 bytes is taken as the whole answer.
            var result = ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
            ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait();
            return JsonDocument.Parse(Encoding.UTF8.GetString(buffer, 0, result.Count)).RootElement.Clone();
        }

        public JsonElement Send(object request) =>
            Send(JsonSerializer.Serialize(request));

        public void Dispose() => server.Stop();
    }

    /// <summary>
    /// Classes marked Collection("Program") share one ProgramFixture, created before the first of
    /// them and disposed after the last, and xUnit runs them serially.
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
