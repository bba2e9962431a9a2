/*
 * Drives the WebSocket server the way a client page would and checks its answers. Each answer is a
 * JSON object whose Status is "ok" or "erro" and whose Result holds the value or the error
 * message. The tests cover getting and using a token, token and request errors, a long request, a
 * client that stays connected, processing without a socket, and what the log records.
 */
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using CardPaymentServiceApp.Model;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Service;
using Xunit;

namespace CardPaymentServiceApp.Tests
{
    [Collection("Program")]
    public class RequestTests
    {
        private readonly ProgramFixture program;

        public RequestTests(ProgramFixture program)
        {
            this.program = program;
        }

        private static void AssertError(JsonElement answer, string message)
        {
            Assert.Equal("erro", answer.GetProperty("Status").GetString());
            Assert.Equal(message, answer.GetProperty("Result").GetString());
        }

        [Fact]
        public void AuthGivesATokenThatTheOtherServicesAccept()
        {
            // Auth takes a username and an appguid instead of a token, and answers with the new
            // token as Result.
            var auth = program.Send(new { service = "Auth", username = "maria", appguid = AuthService.AppGuid });
            Assert.Equal("ok", auth.GetProperty("Status").GetString());
            string token = auth.GetProperty("Result").GetString()!;
            Assert.True(Guid.TryParse(token, out _));

            var key = program.Send(new { service = "TefLinxWebCheckout", token, function = "GerarRequestKey" });
            Assert.Equal("ok", key.GetProperty("Status").GetString());
            Assert.Matches("^[0-9]{6}$", key.GetProperty("Result").GetString());
        }

        [Fact]
        public void AuthAndTokenErrors()
        {
            // An appguid other than AuthService.AppGuid is rejected, and the error message ends
            // with the appguid exactly as it was sent.
            AssertError(program.Send(new { service = "Auth", username = "maria", appguid = "{00000000-0000-0000-0000-000000000000}" }),
                Resource.UnauthorizedApp + "{00000000-0000-0000-0000-000000000000}");
            AssertError(program.Send(new { service = "TefLinxWebCheckout", function = "GerarRequestKey" }), Resource.AuthTokenMissing);
            // This value is not a GUID at all, so the request fails before any lookup.
            AssertError(program.Send(new { service = "TefLinxWebCheckout", token = "abc", function = "GerarRequestKey" }), Resource.InvalidAuthToken + "abc");
            string unknown = Guid.NewGuid().ToString("B");
            // A well-formed GUID that was never issued is not found.
            AssertError(program.Send(new { service = "ImpressaoCupom", token = unknown, function = "Impressao" }), Resource.AuthTokenNotFound + unknown);
            string expired = Guid.NewGuid().ToString("B");
            // The token is stored directly with a time one hour past the lifetime, 13 hours ago,
            // because GenerateToken always stamps the current time.
            ProgramFixture.Add(new TokenAutenticacao { Guid = expired, Login = "maria", DataHora = DateTime.Now.AddHours(-AuthService.TokenLifetimeHours - 1), App = AuthService.AppGuid, Status = 'A' });
            AssertError(program.Send(new { service = "TefLinxDll", token = expired, opcao = "CREDITO", valor = "100", parcelas = "1" }), Resource.AuthTokenExpired + expired);
        }

        [Fact]
        public void RequestErrors()
        {
            AssertError(ProgramFixture.Send("{\"username\":\"maria\"}"), Resource.ServiceNotSpecified);
            AssertError(program.Send(new { service = "Pix" }), Resource.PaymentServiceNotSupported + "Pix");
            // Text that is not JSON still gets an erro answer instead of a dropped connection;
            // only the status is checked.
            Assert.Equal("erro", ProgramFixture.Send("isto não é JSON").GetProperty("Status").GetString());
            // An unknown function name is reported the same way by both services that take one.
            AssertError(program.Send(new { service = "TefLinxWebCheckout", token = program.Token, function = "Estornar" }), Resource.FunctionNotFound + "Estornar");
            AssertError(program.Send(new { service = "ImpressaoCupom", token = program.Token, function = "Estornar" }), Resource.FunctionNotFound + "Estornar");
        }

        [Fact]
        public void ALongRequestIsReadWholeAndAClientThatStaysConnectedDoesNotHoldTheOthers()
        {
            // A 10000-character extra field makes the message far larger than the other requests;
            // an ok answer shows it was read whole.
            var longRequest = new { service = "TefLinxWebCheckout", token = program.Token, function = "GerarRequestKey", observacao = new string('x', 10000) };
            Assert.Equal("ok", program.Send(longRequest).GetProperty("Status").GetString());

            using var idle = new ClientWebSocket();
            idle.ConnectAsync(new Uri($"ws://127.0.0.1:{ProgramFixture.Port}/"), CancellationToken.None).Wait();
            idle.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { service = "Pix" }))), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            // The idle client gets its answer and then keeps its connection open until the end of
            // the test.
            idle.ReceiveAsync(new ArraySegment<byte>(new byte[1024]), CancellationToken.None).Wait();

            var next = Task.Run(() => program.Send(new { service = "Pix" }));
            // A second client must be answered within ten seconds while the first is still
            // connected, so one open connection cannot hold up the rest.
            Assert.True(next.Wait(TimeSpan.FromSeconds(10)));
            AssertError(next.Result, Resource.PaymentServiceNotSupported + "Pix");
        }

        [Fact]
        public void ProcessObjectAnswersAsTheSocketDoes()
        {
            // The movement's reception setor R70 belongs to empresa 70, whose CNPJ BuscarCnpj
            // should return.
            ProgramFixture.Add(new Empresa { EmpCod = 70, EmpCgc = "11222333000170" }, new Setor { StrCod = "R70", StrEmpCod = 70 },
                new MovimentoTesouraria { MteSerie = 70, MteSeq = 1, MteStrRecep = "R70" });
            var request = new { service = "TefLinxWebCheckout", token = program.Token, function = "BuscarCnpj", mteSerie = 70, mteSeq = 1 };

            // Calls the request processing directly, without a socket; the text of its answer must
            // equal what the socket returns.
            WebSocketResponse direct = WebSocketServer.ProcessObject(request);

            Assert.Equal(program.Send(request).ToString(), direct.ToString());
            Assert.Equal("11222333000170", direct.Result);
        }

        [Fact]
        public void TheLogHoldsEachRequestAndAnswerWithTheTokenHidden()
        {
            program.Send(new { service = "TefLinxWebCheckout", token = program.Token, function = "VerificarFechamentoCaixaRecepcao", mteSerie = 71, mteSeq = 1 });

            string log;
            // The file is opened with FileShare.ReadWrite so it can be read while the logger may
            // still hold it open for writing.
            using (var file = new FileStream(Logging.Logger.GetFilename(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(file))
            {
                log = reader.ReadToEnd();
            }
            // In the logged request, the token's value is replaced by <OCULTO>, and the answer is
            // logged as it was sent.
            Assert.Contains("\"token\":\"<OCULTO>\",\"function\":\"VerificarFechamentoCaixaRecepcao\",\"mteSerie\":71", log);
            Assert.Contains("{\"Status\":\"ok\",\"Result\":false}", log);
            Assert.DoesNotContain(program.Token, log);
        }
    }
}
