/*
 * Modal dialog that offers to print, save or preview a receipt text given at construction. Print
 * and Save only set DialogResult to OK, and Cancel sets Cancel, so the dialog closes and the
 * caller gets the choice back. The settings button opens the Windows printer settings page, and
 * the preview button shows the stored text in a child dialog.
 */
using CardPaymentServiceApp.Properties;
using System.Diagnostics;

namespace CardPaymentServiceApp.Forms
{
    public partial class PrintReceiptWindow : Form
    {
        /// <summary>
        /// Leaves receipt at its empty initializer and sets no Icon.
        /// </summary>
        protected PrintReceiptWindow()
        {
            InitializeComponent();
        }

        public PrintReceiptWindow(string receipt)
        {
            InitializeComponent();
            Icon = Resources.velvibex_app;
            this.receipt = receipt;
        }

        /// <summary>
        /// The form appears without taking activation from the window that has focus.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private readonly string receipt = "";

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Gives the same result as BtnSave; setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // UseShellExecute is needed so the shell resolves the ms-settings: URI rather than
                // treating it as an executable path.
                Process.Start(new ProcessStartInfo("ms-settings:printers")
                {
                    UseShellExecute = true,
                });
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(
                    owner: this,
                    text:
                        $"Sem acesso para abrir a tela de configuração de impressoras do Windows." +
                        $"Certifique-se que você possui permissão de acesso às configurações e tente novamente." +
                        $"{Environment.NewLine}{Environment.NewLine}" +
                        $"{ex.Message}",
                    caption: "Sem acesso",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
            catch (Exception exception)
            {
                MessageBox.Show(
                    owner: this, 
                    text: exception.Message, 
                    caption: "Erro ao abrir configuração de impressoras", 
                    MessageBoxButtons.OK, 
                    icon: MessageBoxIcon.Error
                );
            }

        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // The using statement disposes the viewer once ShowDialog returns; TopMost keeps it
            // above this form, which is also TopMost.
            using var viewer = new TextPreviewWindow(
                content: receipt,
                title: "Pré-visualização do cupom"
            )
            {
                TopMost = true,
            };

            viewer.ShowDialog(owner: this);
        }
    }
}
