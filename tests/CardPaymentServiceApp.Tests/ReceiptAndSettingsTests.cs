/*
 * Checks reprinting of stored receipts, the database table check and the settings round trip, all
 * against the running program that the collection fixture provides.
 */
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Model;
using CardPaymentServiceApp.Settings;
using Xunit;

namespace CardPaymentServiceApp.Tests
{
    [Collection("Program")]
    public class ReceiptAndSettingsTests
    {
        private readonly ProgramFixture program;

        public ReceiptAndSettingsTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void ReprintFindsTheStoredReceiptOrAnswersNotFound()
        {
            // Adds a TEF receipt and a receipt entry that points at it by RecebimentoTEFId, keyed
            // on series 92, sequence 1, item 1.
            ProgramFixture.Add(new RecebimentoTef { Id = 9200, CupomCompleto = "CUPOM 9200" },
                new Recebimento { MteSerie = 92, MteSeq = 1, RdiSeq = 1, RecebimentoTEFId = 9200 });

            // With no main window to own the print dialog, reaching the dialog fails with the print error
            var stored = program.Send(new { service = "ImpressaoCupom", token = program.Token, function = "Reimpressao", mteSerie = 92, mteSeq = 1, rdiSeq = 1 });
            // Formatting with an empty string leaves only the fixed prefix, so any failure detail
            // passes.
            Assert.StartsWith(string.Format(Resource.ReceiptPrintFailed, ""), stored.GetProperty("Result").GetString());

            var missing = program.Send(new { service = "ImpressaoCupom", token = program.Token, function = "Reimpressao", mteSerie = 92, mteSeq = 1, rdiSeq = 2 });
            Assert.Equal(Resource.ReceiptNotFound, missing.GetProperty("Result").GetString());

            // A receipt consisting of one space counts as empty.
            var empty = program.Send(new { service = "ImpressaoCupom", token = program.Token, function = "Impressao", cupom = " " });
            Assert.Equal(Resource.ReceiptEmptyOrNotReceived, empty.GetProperty("Result").GetString());
        }

        [Fact]
        public void DatabaseTestChecksTheTenTables()
        {
            var lines = DatabaseTest.Run();

            // The first line is a heading, followed by one ok line per table in this fixed order.
            Assert.Equal("Verificando tabelas SQL Server...", lines[0]);
            Assert.Equal(new[] { "EMP", "STR", "CNT", "RDI", "RDI_TEF", "MTE", "GRW", "FCX", "IPC", "IFR" }.Select(t => $"Tabela {t} ok"), lines.Skip(1));
        }

        [Fact]
        public void SettingsKeepWhatWasSavedAndBuildTheConnectionStringOfTheirDatabase()
        {
            // Retrieve returns the instance the fixture saved; Reload then rereads the file and
            // must find the same port.
            var saved = AppSettings.Retrieve();
            Assert.Equal(ProgramFixture.Port, AppSettings.Reload().WebSocketPort);
            Assert.StartsWith("Data Source=127.0.0.1,55432;Initial Catalog=clinica;", saved.ConnectionString);

            var oracle = new AppSettings { DatabaseType = "Oracle", DatabaseHost = "db:1521/CLINICA", DatabaseUser = "u", DatabasePassword = "p" };
            // The Oracle form puts the credentials first and has no Initial Catalog, so the
            // catalog setting does not appear.
            Assert.Equal("User ID=u;Password=p;Data Source=db:1521/CLINICA", oracle.ConnectionString);
        }
    }
}
