/*
 * Test window that sends a card payment through TefLinxDllProcessor.PagarCartao with a mode from
 * the combo box, an amount that is typed or randomly generated, and an installment count.
 * StartTest checks the mode and amount, turning the typed text into a whole number by dropping
 * every non-digit. CallTefLinx then makes the call and shows the returned code or the exception
 * message.
 */
using CardPaymentServiceApp.RequestProcessors;
using System.Text.RegularExpressions;

namespace CardPaymentServiceApp.Forms
{
    public partial class TefLinxTestWindow : Form
    {
        /// <summary>
        /// One shared instance, so repeated clicks on BtnRandom draw different values.
        /// </summary>
        private readonly Random random = new();

        public TefLinxTestWindow()
        {
            InitializeComponent();
            Icon = Properties.Resources.velvibex_app;

            CmbMode.Items.Add("CREDITO");
            CmbMode.Items.Add("DEBITO");

            // Preselects CREDITO; the DropDownList style allows no free text, so the selection
            // stays one of the two items.
            CmbMode.SelectedIndex = 0;

            GenerateRandomValue();

            Shown += TefLinxTestWindow_Shown;
        }

        private void TefLinxTestWindow_Shown(object sender, EventArgs e)
        {  
            // TxtValue is the first focusable control and would open with its text highlighted;
            // this puts the caret at the start with nothing selected.
            TxtValue.SelectionStart = 0;
            TxtValue.SelectionLength = 0;
        }

        private void BtnRandom_Click(object sender, EventArgs e)
        {
            GenerateRandomValue();
        }

        private void BtnTest_Click(object sender, EventArgs e)
        {
            StartTest();
        }

        private void StartTest()
        {
            if (CmbMode.SelectedItem == null)
            {
                MessageBox.Show(
                    owner: this,
                    text: "Selecione a modalidade.",
                    caption: "Aviso",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // Keeps digits only, so "1,99" gives "199". The amount is read in hundredths and
            // assumes two decimals: "1,5" gives 15.
            string formattedPaymentAmount = GetFormattedStringValue();

            if (string.IsNullOrWhiteSpace(formattedPaymentAmount))
            {
                MessageBox.Show(
                    owner: this,
                    text: "Informe o valor.",
                    caption: "Aviso",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }
            else if (!int.TryParse(formattedPaymentAmount, out _))
            {
                MessageBox.Show(
                    owner: this,
                    text: "O valor informado é inválido.",
                    caption: "Aviso",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            CallTefLinx(int.Parse(formattedPaymentAmount));
        }

        private void GenerateRandomValue()
        {
            double min = 0.01;
            double max = 20.99;

            // NextDouble is in [0, 1), so the value falls in [0.01, 20.99); for example, 0.5 gives
            // 0.5 * 20.98 + 0.01 = 10.50, shown as "10,50".
            double randomValue = random.NextDouble() * (max - min) + min;

            // Replace turns a point decimal separator into a comma; under a culture that already
            // formats with a comma, it changes nothing.
            TxtValue.Text = randomValue.ToString("0.00").Replace(".", ",");
        }

        private int GetInstallments()
        {
            // The designer sets the minimum to 1, so at least one installment is sent.
            return (int)TxtParcelas.Value;
        }

        private string GetFormattedStringValue()
        {
            return Regex.Replace(TxtValue.Text.Trim(), @"\D", "");
        }

        private void CallTefLinx(int paymentAmount)
        {
            string mode = CmbMode.SelectedItem?.ToString();

            if (string.IsNullOrWhiteSpace(mode))
            {
                return;
            }

            int installments = GetInstallments();

            // These start empty because ref arguments must be definitely assigned; their values
            // after the call are not shown, only the returned code.
            string codRespAut = "";
            string nsuHost = "";
            string nsuLoja = "";
            string nomeBandeira = "";

            try
            {
                int result = TefLinxDllProcessor.PagarCartao(
                    sMode: mode,
                    nValor: paymentAmount,
                    nNumParcelas: installments,
                    pCodRespAut: ref codRespAut,
                    pNSUHost: ref nsuHost,
                    pNSULoja: ref nsuLoja,
                    pNomeBandeira: ref nomeBandeira
                );

                MessageBox.Show(
                    owner: this,
                    text: $"OK - Código retornado: {result}",
                    caption: "OK",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                     owner: this,
                     text: $"Erro na conexão com o D-POS: " + ex.Message,
                     caption: "Erro",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Error
                );
            }
        }
    }
}
