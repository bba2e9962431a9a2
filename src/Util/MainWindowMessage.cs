namespace CardPaymentServiceApp.Util {
    public class MainWindowMessage {
        private readonly MainWindow? mainWindow;

        public MainWindowMessage(MainWindow? mainWindow) {
            this.mainWindow = mainWindow;
        }

        // Exibe a mensagem na thread da janela principal, que é a dona da caixa de mensagem
        public void Show(string title, string text, MessageBoxIcon icon) {
            // With no main window the message is dropped. Invoke waits, so the caller blocks until
            // the box is closed.
            mainWindow?.Invoke(new MethodInvoker(() =>
                MessageBox.Show(mainWindow, text, title, MessageBoxButtons.OK, icon)));
        }
    }
}
