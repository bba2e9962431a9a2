namespace CardPaymentServiceApp.Forms
{
    partial class TefLinxTestWindow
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
            label1 = new System.Windows.Forms.Label();
            TxtValue = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            CmbMode = new System.Windows.Forms.ComboBox();
            BtnRandom = new System.Windows.Forms.Button();
            BtnTest = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            TxtParcelas = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)TxtParcelas).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(27, 63);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(46, 20);
            label1.TabIndex = 0;
            label1.Text = "Valor:";
            // 
            // TxtValue
            // 
            TxtValue.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TxtValue.Location = new System.Drawing.Point(157, 60);
            TxtValue.Name = "TxtValue";
            TxtValue.Size = new System.Drawing.Size(158, 27);
            TxtValue.TabIndex = 1;
            TxtValue.Text = "1,99";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(27, 26);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(93, 20);
            label2.TabIndex = 2;
            label2.Text = "Modalidade:";
            // 
            // CmbMode
            // 
            CmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbMode.FormattingEnabled = true;
            CmbMode.Location = new System.Drawing.Point(157, 26);
            CmbMode.Name = "CmbMode";
            CmbMode.Size = new System.Drawing.Size(158, 28);
            CmbMode.TabIndex = 3;
            // 
            // BtnRandom
            // 
            BtnRandom.Location = new System.Drawing.Point(90, 155);
            BtnRandom.Name = "BtnRandom";
            BtnRandom.Size = new System.Drawing.Size(173, 39);
            BtnRandom.TabIndex = 4;
            BtnRandom.Text = "Gerar valor aleatório";
            BtnRandom.UseVisualStyleBackColor = true;
            BtnRandom.Click += BtnRandom_Click;
            // 
            // BtnTest
            // 
            BtnTest.Image = Properties.Resources.visa_credit_card1;
            BtnTest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnTest.Location = new System.Drawing.Point(90, 200);
            BtnTest.Name = "BtnTest";
            BtnTest.Size = new System.Drawing.Size(173, 50);
            BtnTest.TabIndex = 5;
            BtnTest.Text = "   Testar";
            BtnTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BtnTest.UseVisualStyleBackColor = true;
            BtnTest.Click += BtnTest_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(27, 99);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 20);
            label3.TabIndex = 6;
            label3.Text = "Parcelas:";
            // 
            // TxtParcelas
            // 
            TxtParcelas.Location = new System.Drawing.Point(157, 97);
            TxtParcelas.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            TxtParcelas.Name = "TxtParcelas";
            TxtParcelas.Size = new System.Drawing.Size(158, 27);
            TxtParcelas.TabIndex = 7;
            TxtParcelas.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // TefLinxTestWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(341, 273);
            Controls.Add(TxtParcelas);
            Controls.Add(label3);
            Controls.Add(BtnTest);
            Controls.Add(BtnRandom);
            Controls.Add(CmbMode);
            Controls.Add(label2);
            Controls.Add(TxtValue);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TefLinxTestWindow";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Testar conexão com D-TEF Linx";
            ((System.ComponentModel.ISupportInitialize)TxtParcelas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbMode;
        private System.Windows.Forms.Button BtnRandom;
        private System.Windows.Forms.Button BtnTest;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown TxtParcelas;
    }
}
