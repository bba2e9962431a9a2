namespace CardPaymentServiceApp.Forms {
    partial class TextPreviewWindow {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TextBox TxtContent;
        private System.Windows.Forms.Panel panel1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            TxtContent = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // TxtContent
            // 
            TxtContent.AcceptsReturn = true;
            TxtContent.BackColor = System.Drawing.Color.Beige;
            TxtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TxtContent.Dock = System.Windows.Forms.DockStyle.Fill;
            TxtContent.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TxtContent.Location = new System.Drawing.Point(15, 10);
            TxtContent.Multiline = true;
            TxtContent.Name = "TxtContent";
            TxtContent.ReadOnly = true;
            TxtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TxtContent.Size = new System.Drawing.Size(443, 501);
            TxtContent.TabIndex = 0;
            TxtContent.Text = "Text Sample";
            TxtContent.WordWrap = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Beige;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(TxtContent);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(15, 10, 10, 10);
            panel1.Size = new System.Drawing.Size(472, 525);
            panel1.TabIndex = 1;
            // 
            // TextPreviewWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(472, 525);
            Controls.Add(panel1);
            Name = "TextPreviewWindow";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
