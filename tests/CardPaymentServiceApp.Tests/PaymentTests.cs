using System.Text.Json;
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Model;
using Xunit;

namespace CardPaymentServiceApp.Tests
{
    /// <summary>
    /// The shared collection fixture keeps these tests from running in parallel against the same
    /// program and database.
    /// </summary>
    [Collection("Program")]
    public class PaymentTests
    {
        private readonly ProgramFixture program;

        public PaymentTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>
        /// Sends the argument properties plus service, token and function as one flat request. It
        /// fails unless Status is "ok" and returns only Result.
        /// </summary>
        private JsonElement Checkout(string function, object arguments)
        {
            var request = JsonSerializer.SerializeToElement(arguments).EnumerateObject()
                .ToDictionary(p => p.Name, p => (object)p.Value);
            request["service"] = "TefLinxWebCheckout";
            request["token"] = program.Token;
            request["function"] = function;
            var answer = program.Send(request);
            Assert.Equal("ok", answer.GetProperty("Status").GetString());
            return answer.GetProperty("Result");
        }

        /// <summary>
        /// A new context reads what was committed, not entities the program still tracks.
        /// </summary>
        private static RecebimentoTef Stored(int id)
        {
            using var db = new DatabaseContext();
            return db.RecebimentosTef.Single(r => r.Id == id);
        }

        [Fact]
        public void DTefPaymentStoresWhatTheTerminalAnswered()
        {
            // Value in cents: 1990 in 3 installments gives ValorParcela 663 by integer division.
            // Cupom is terminal "0001" followed by the NSU, and lower-case "credito" is stored
            // upper case.
            var answer = program.Send(new { service = "TefLinxDll", token = program.Token, opcao = "credito", valor = "1990", parcelas = "3" });

            Assert.Equal("ok", answer.GetProperty("Status").GetString());
            var row = Stored(answer.GetProperty("Result").GetProperty("Id").GetInt32());
            Assert.Equal("CREDITO", row.Tipo);
            Assert.Equal("E", row.Status);
            Assert.Equal(1990m, row.Valor);
            Assert.Equal(3, row.Parcela);
            Assert.Equal(663m, row.ValorParcela);
            Assert.Equal(0m, row.Taxa);
            Assert.Equal("4111********1111", row.NumeroCartao);
            Assert.Equal("VISA", row.Operadora);
            Assert.Equal("CIEL", row.Rede);
            Assert.Matches("^[0-9]{6}$", row.Nsu);
            Assert.Equal("0001" + row.Nsu, row.Cupom);
            Assert.Contains("VALOR: R$ 19,90", row.CupomCompleto);
            Assert.InRange(row.Data!.Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddSeconds(1));
        }

        [Fact]
        public void DTefErrors()
        {
            // A zero value is refused with code 11, appended to the message. "pix" is not a
            // supported type.
            var refused = program.Send(new { service = "TefLinxDll", token = program.Token, opcao = "DEBITO", valor = "0", parcelas = "1" });
            Assert.Equal(Resource.UnauthorizedTransaction + 11, refused.GetProperty("Result").GetString());
            var pix = program.Send(new { service = "TefLinxDll", token = program.Token, opcao = "pix", valor = "100", parcelas = "1" });
            Assert.Equal(Resource.TransactionTypeNotSupported + "pix", pix.GetProperty("Result").GetString());
        }

        [Fact]
        public void RequestKeySkipsKeysAlreadyUsed()
        {
            using (var db = new DatabaseContext())
            {
                // The counter is set so the next key, 000501, is already taken and must be
                // skipped.
                db.Contadores.Single(c => c.Tipo == "CUP").Numero = 500;
                db.SaveChanges();
            }
            ProgramFixture.Add(new RecebimentoTef { Id = 9001, Cupom = "000501" });

            Assert.Equal("000502", Checkout("GerarRequestKey", new { }).GetString());
        }

        [Fact]
        public void CompanyCnpjFollowsTheReceptionSector()
        {
            // The second movement's sector "X" matches no sector, so no company is found.
            ProgramFixture.Add(new Empresa { EmpCod = 80, EmpCgc = "99888777000180" }, new Setor { StrCod = "R80", StrEmpCod = 80 },
                new MovimentoTesouraria { MteSerie = 80, MteSeq = 1, MteStrRecep = "R80" }, new MovimentoTesouraria { MteSerie = 80, MteSeq = 2, MteStrRecep = "X" });

            Assert.Equal("99888777000180", Checkout("BuscarCnpj", new { mteSerie = 80, mteSeq = 1 }).GetString());
            var missing = program.Send(new { service = "TefLinxWebCheckout", token = program.Token, function = "BuscarCnpj", mteSerie = 80, mteSeq = 2 });
            Assert.Equal(Resource.EmpresaNotFound, missing.GetProperty("Result").GetString());
        }

        [Fact]
        public void ReceiptAndPaymentLookups()
        {
            // rdiSeq 1 has a TEF payment, 2 has none and 3 does not exist; lookups give the
            // coupon, "" or null.
            ProgramFixture.Add(new RecebimentoTef { Id = 9100, Cupom = "000910", CupomCompleto = "CUPOM 9100", Status = "E" },
                new Recebimento { MteSerie = 90, MteSeq = 1, RdiSeq = 1, RecebimentoTEFId = 9100 },
                new Recebimento { MteSerie = 90, MteSeq = 1, RdiSeq = 2 });

            Assert.Equal("CUPOM 9100", Checkout("BuscarCupom", new { mteSerie = 90, mteSeq = 1, rdiSeq = 1 }).GetString());
            Assert.Equal("", Checkout("BuscarCupom", new { mteSerie = 90, mteSeq = 1, rdiSeq = 3 }).GetString());
            Assert.Equal("000910", Checkout("BuscarRdiTef", new { rdiTefId = 9100 }).GetProperty("Cupom").GetString());
            Assert.Equal(9100, Checkout("BuscarRdiTefPorMteRdi", new { mteSerie = 90, mteSeq = 1, rdiSeq = 1 }).GetProperty("Id").GetInt32());
            Assert.Equal(JsonValueKind.Null, Checkout("BuscarRdiTefPorMteRdi", new { mteSerie = 90, mteSeq = 1, rdiSeq = 2 }).ValueKind);
            Assert.Equal(JsonValueKind.Null, Checkout("BuscarRdiTefPorMteRdi", new { mteSerie = 90, mteSeq = 1, rdiSeq = 3 }).ValueKind);
        }

        [Fact]
        public void SavedPaymentsAndCancellation()
        {
            // 19.9 reais is stored as 1990 cents, and " credito " is trimmed and upper-cased.
            var linx = new { administrativeCode = "123456", paymentAmount = 19.9, requestKey = "000777", customerCardPan = "5500********0004",
                acquirerAuthorizationDateTime = "2026-12-01T10:20:30", cardOperator = "MASTERCARD", acquirerCode = "REDE" };
            var saved = Checkout("SalvarPagamento", new { opcao = " credito ", receipt = "CUPOM WEB", linxResponse = linx });
            var row = Stored(saved.GetProperty("Id").GetInt32());
            Assert.Equal(("CREDITO", "E", "000777", "123456"), (row.Tipo, row.Status, row.Cupom, row.Nsu));
            Assert.Equal((1990m, 1, "5500********0004", "MASTERCARD", "REDE"), (row.Valor, row.Parcela, row.NumeroCartao, row.Operadora, row.Rede));
            Assert.Equal(new DateTime(2026, 12, 1, 10, 20, 30), row.Data);
            Assert.Equal("CUPOM WEB", row.CupomCompleto);

            // No requestKey, so the coupon comes from numeroCupomCancelamento. A cancellation is
            // stored as C with zero installments.
            var cancellation = Checkout("SalvarPagamento", new { opcao = "CNC", receipt = "CANCELAMENTO", numeroCupomCancelamento = "000777",
                linxResponse = new { administrativeCode = "654321", paymentAmount = "19.9" } });
            var cancelled = Stored(cancellation.GetProperty("Id").GetInt32());
            Assert.Equal(("CNC", "C", "000777", 0), (cancelled.Tipo, cancelled.Status, cancelled.Cupom, cancelled.Parcela));

            // Cancelling updates the original payment's status to C.
            Assert.Equal(Resource.PaymentCancelled, Checkout("CancelarPagamento", new { rdiTefId = row.Id }).GetString());
            Assert.Equal("C", Stored(row.Id).Status);
        }

        [Fact]
        public void CashClosingCountsOnlyReceptionClosingsNotCancelled()
        {
            var when = new DateTime(2026, 12, 1, 18, 0, 0);
            // CX2 is cancelled, so movement 2 does not count; movement 3 belongs to no closing.
            ProgramFixture.Add(new FechamentoCaixa { FcxCcrCaixa = "CX1", FcxDthrAtual = when, FcxRecepStatus = "R", FcxStatus = "F" },
                new FechamentoCaixa { FcxCcrCaixa = "CX2", FcxDthrAtual = when, FcxRecepStatus = "R", FcxStatus = "C" },
                new ComposicaoFechamentoRecepcao { IfrFcxCcrCaixa = "CX1", IfrFcxDthrAtual = when, IfrMteSerie = 60, IfrMteSeq = 1, IfrSeq = 1 },
                new ComposicaoFechamentoRecepcao { IfrFcxCcrCaixa = "CX2", IfrFcxDthrAtual = when, IfrMteSerie = 60, IfrMteSeq = 2, IfrSeq = 1 });

            Assert.True(Checkout("VerificarFechamentoCaixaRecepcao", new { mteSerie = 60, mteSeq = 1 }).GetBoolean());
            Assert.False(Checkout("VerificarFechamentoCaixaRecepcao", new { mteSerie = 60, mteSeq = 2 }).GetBoolean());
            Assert.False(Checkout("VerificarFechamentoCaixaRecepcao", new { mteSerie = 60, mteSeq = 3 }).GetBoolean());
        }
    }
}
