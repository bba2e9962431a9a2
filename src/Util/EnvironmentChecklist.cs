/*
 * Validates the environment on request from a form and reports the outcome in a message box owned
 * by that form. RunChecks rereads the settings file, which also refreshes the cached settings, and
 * then tests the database even if the settings failed, collecting each error message along the
 * way. CheckDatabase runs only the database test. Both rely on TestDatabase, which logs each line
 * and turns any exception into its message.
 */
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Logging;
using CardPaymentServiceApp.Settings;

namespace CardPaymentServiceApp.Util {
    public class EnvironmentChecklist {
        private readonly Form owner;
        private readonly Logger logger = Logger.GetInstance();

        public EnvironmentChecklist(Form owner) {
            this.owner = owner;
        }

        public void RunChecks() {
            logger.Print("Validando ambiente...");
            var problems = new List<string>();
            try {
                // Uses Reload rather than Retrieve, so edits made to the file since startup are
                // checked and become the current settings.
                AppSettings.Reload();
                logger.Print("Arquivo de configurações ok");
            } catch (Exception ex) {
                string message = ex.GetFormattedExceptionChainMessage();
                logger.Print(message);
                problems.Add(message);
            }
            string? databaseError = TestDatabase();
            if (databaseError != null) {
                problems.Add(databaseError);
            }
            bool ok = problems.Count == 0;
            MessageBox.Show(owner,
                ok ? "Ambiente validado com sucesso." : "Problemas encontrados:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine + Environment.NewLine, problems),
                "Validar ambiente", MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        public void CheckDatabase() {
            string? error = TestDatabase();
            MessageBox.Show(owner,
                error ?? "Conexão com o banco de dados realizada com sucesso.",
                "Testar conexão com banco de dados", MessageBoxButtons.OK, error == null ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        // Executa o DatabaseTest e registra cada linha no log; retorna a mensagem de erro, ou null quando tudo está ok
        private string? TestDatabase() {
            try {
                foreach (string line in DatabaseTest.Run()) {
                    logger.Print(line);
                }
                return null;
            } catch (Exception ex) {
                string message = ex.GetFormattedExceptionChainMessage();
                logger.Print(message);
                return message;
            }
        }
    }
}
