using CardPaymentServiceApp.Properties;

namespace CardPaymentServiceApp.Forms
{
    partial class PrintReceiptWindow
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            TxtDefaultPrinter = new TextBox();
            BtnPrint = new Button();
            BtnSave = new Button();
            BtnCancel = new Button();
            BtnSettings = new Button();
            BtnPreview = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 11F);
            label1.Location = new Point(70, 32);
            label1.Name = "label1";
            label1.Size = new Size(641, 25);
            label1.TabIndex = 0;
            label1.Text = "Deseja imprimir o cupom na impressora padrão ou salvar em arquivo PDF?";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 11F);
            label2.Location = new Point(35, 95);
            label2.Name = "label2";
            label2.Size = new Size(245, 25);
            label2.TabIndex = 1;
            label2.Text = "A sua impressora padrão é :";
            // 
            // TxtDefaultPrinter
            // 
            TxtDefaultPrinter.Enabled = false;
            TxtDefaultPrinter.Font = new Font("Segoe UI", 11F);
            TxtDefaultPrinter.Location = new Point(283, 92);
            TxtDefaultPrinter.Margin = new Padding(3, 4, 3, 4);
            TxtDefaultPrinter.Name = "TxtDefaultPrinter";
            TxtDefaultPrinter.ReadOnly = true;
            TxtDefaultPrinter.Size = new Size(444, 32);
            TxtDefaultPrinter.TabIndex = 2;
            // 
            // BtnPrint
            // 
            BtnPrint.Font = new Font("Segoe UI", 12F);
            BtnPrint.Image = Resources.printer;
            BtnPrint.ImageAlign = ContentAlignment.MiddleRight;
            BtnPrint.Location = new Point(210, 173);
            BtnPrint.Margin = new Padding(3, 4, 3, 4);
            BtnPrint.Name = "BtnPrint";
            BtnPrint.Size = new Size(190, 56);
            BtnPrint.TabIndex = 3;
            BtnPrint.Text = "  Imprimir";
            BtnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            BtnPrint.UseVisualStyleBackColor = true;
            BtnPrint.Click += BtnPrint_Click;
            // 
            // BtnSave
            // 
            BtnSave.Font = new Font("Segoe UI", 12F);
            BtnSave.Image = Resources.file_extension_pdf;
            BtnSave.ImageAlign = ContentAlignment.MiddleRight;
            BtnSave.Location = new Point(406, 173);
            BtnSave.Margin = new Padding(3, 4, 3, 4);
            BtnSave.Name = "BtnSave";
            BtnSave.Size = new Size(190, 56);
            BtnSave.TabIndex = 4;
            BtnSave.Text = "  Baixar PDF";
            BtnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            BtnSave.UseVisualStyleBackColor = true;
            BtnSave.Click += BtnSave_Click;
            // 
            // BtnCancel
            // 
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Font = new Font("Segoe UI", 12F);
            BtnCancel.ImageAlign = ContentAlignment.MiddleRight;
            BtnCancel.Location = new Point(602, 174);
            BtnCancel.Margin = new Padding(3, 4, 3, 4);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new Size(190, 56);
            BtnCancel.TabIndex = 5;
            BtnCancel.Text = "Cancelar";
            BtnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            BtnCancel.UseVisualStyleBackColor = true;
            BtnCancel.Click += BtnCancel_Click;
            // 
            // BtnSettings
            // 
            BtnSettings.FlatAppearance.BorderSize = 0;
            BtnSettings.FlatStyle = FlatStyle.Flat;
            BtnSettings.Image = Resources.cog;
            BtnSettings.Location = new Point(733, 92);
            BtnSettings.Name = "BtnSettings";
            BtnSettings.Size = new Size(32, 32);
            BtnSettings.TabIndex = 7;
            BtnSettings.UseVisualStyleBackColor = true;
            BtnSettings.Click += BtnSettings_Click;
            // 
            // BtnPreview
            // 
            BtnPreview.Font = new Font("Segoe UI", 12F);
            BtnPreview.Image = Resources.page_white_magnify;
            BtnPreview.ImageAlign = ContentAlignment.MiddleRight;
            BtnPreview.Location = new Point(14, 173);
            BtnPreview.Margin = new Padding(3, 4, 3, 4);
            BtnPreview.Name = "BtnPreview";
            BtnPreview.Size = new Size(190, 56);
            BtnPreview.TabIndex = 8;
            BtnPreview.Text = "  Visualizar";
            BtnPreview.TextImageRelation = TextImageRelation.ImageBeforeText;
            BtnPreview.UseVisualStyleBackColor = true;
            BtnPreview.Click += BtnPreview_Click;
            // 
            // PrintReceiptWindow
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(804, 242);
            Controls.Add(BtnCancel);
            Controls.Add(BtnSave);
            Controls.Add(BtnPreview);
            Controls.Add(BtnPrint);
            Controls.Add(BtnSettings);
            Controls.Add(TxtDefaultPrinter);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            Name = "PrintReceiptWindow";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Impressão de Cupom";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;

        public System.Windows.Forms.Button BtnPrint;
        public System.Windows.Forms.Button BtnSave;
        public System.Windows.Forms.Button BtnCancel;
        public System.Windows.Forms.TextBox TxtDefaultPrinter;
        public System.Windows.Forms.Button BtnSettings;
        public System.Windows.Forms.Button BtnPreview;
    }
}
