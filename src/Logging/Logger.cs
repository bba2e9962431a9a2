/*
 * Process-wide logger reached through GetInstance. Each message has brace-wrapped GUIDs masked and
 * a timestamp added, then goes to the LogFileManager file and, after SetTextBox, to that TextBox.
 * Because the single instance builds its LogFileManager during type initialization, the logs
 * folder and file are opened on first use of Logger. Writes to the TextBox are moved onto its UI
 * thread.
 */
using System.Text.RegularExpressions;
using CardPaymentServiceApp.Server;

namespace CardPaymentServiceApp.Logging
{
    public class Logger
    {
        private static readonly Logger singleton = new ();

        private static string Timestamp => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        private readonly LogFileManager logManager = new ();

        private TextBox? textBox = null;

        private Logger()
        {
        }

        public static Logger GetInstance()
        {
            return singleton;
        }

        public void SetTextBox(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public static string GetFilename()
        {
            return LogFileManager.GetCurrentLogPath();
        }

        public void Print(WebSocketResponse response)
        {
            Print(response.ToString());
        }

        public void Print(string message)
        {
            HideGuid(ref message);

            string logMessage = $"[{Timestamp}] {message}{Environment.NewLine}";

            logManager.Print(logMessage);
            PrintToTextBox(logMessage);
        }

        private static void HideGuid(ref string message)
        {
            string guidPattern = @"\{[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}\}";

            // Only GUIDs inside braces, such as {0f8fad5b-d9cb-469f-a165-70867728950e}, are
            // replaced with "<OCULTO>"; bare GUIDs pass through unchanged.
            message = Regex.Replace(message, guidPattern, "<OCULTO>", RegexOptions.None, TimeSpan.FromMinutes(1));
        }

        private void PrintToTextBox(object message)
        {
            if (this.textBox is null || this.textBox.IsDisposed)
            {
                return;
            }

            if (this.textBox.InvokeRequired)
            {
                // Invoke blocks the logging thread until the UI thread has appended the text.
                this.textBox.Invoke(new MethodInvoker(()=>
                {
                    SafeAppendToTextBox(message);
                }));

                return;
            }

            SafeAppendToTextBox(message);
        }

        private void SafeAppendToTextBox(object message)
        {
            // Checked again because the box can be disposed between the first check and the
            // invoked delegate running.
            if (this.textBox is null || this.textBox.IsDisposed)
            {
                return;
            }

            string totalText = this.textBox.Text + message;

            // When the text would reach MaxLength, the box is emptied so the new message still
            // fits. Example: MaxLength 32767, 32700 characters present and a 100-character message
            // causes a clear.
            if (totalText.Length >= this.textBox.MaxLength)
            {
                this.textBox.Clear();
            }

            this.textBox.AppendText(message.ToString());
            this.textBox.Refresh();
        }
    }
}
