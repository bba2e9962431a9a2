/*
 * Read-only preview window that shows caller-supplied text under a given title.
 */
using CardPaymentServiceApp.Properties;

namespace CardPaymentServiceApp.Forms {
    public partial class TextPreviewWindow: Form {
        /// <summary>
        /// Builds only the designer layout, so the window keeps the sample text and the default
        /// title and icon.
        /// </summary>
        protected TextPreviewWindow() =>
            InitializeComponent();

        public TextPreviewWindow(string title, string content) {
            InitializeComponent();
            Icon = Resources.velvibex_app;
            Text = title;
            // Converts every line ending to CRLF so the multiline Windows text box breaks lines
            // correctly. Turning CRLF into LF first keeps existing pairs from doubling.
            TxtContent.Text = content.Replace("\r\n", "\n").Replace("\n", "\r\n");
            // Clears the selection so the content is not shown highlighted on open.
            TxtContent.SelectionStart = 0;
            TxtContent.SelectionLength = 0;
        }
    }
}
