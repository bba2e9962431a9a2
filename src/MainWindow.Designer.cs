namespace CardPaymentServiceApp
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            menuStrip1 = new MenuStrip();
            menuToolStripMenuItem = new ToolStripMenuItem();
            BtnOpenAppFolder = new ToolStripMenuItem();
            BtnOpenLogFolder = new ToolStripMenuItem();
            BtnOpenLogFile = new ToolStripMenuItem();
            BtnOpenAppSettings = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            BtnEnvChecklist = new ToolStripMenuItem();
            BtnTestDatabase = new ToolStripMenuItem();
            BtnTestDPosLinx = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            BtnQuit = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            LbBuildTimestamp = new ToolStripStatusLabel();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            BtnStop = new Button();
            TxtOutput = new TextBox();
            label2 = new Label();
            BtnStart = new Button();
            TxtEndpoint = new TextBox();
            PnlLogo = new Panel();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new Size(20, 20);
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(6, 3, 0, 3);
            menuStrip1.Size = new Size(1079, 30);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { BtnOpenAppFolder, BtnOpenLogFolder, BtnOpenLogFile, BtnOpenAppSettings, toolStripSeparator1, BtnEnvChecklist, BtnTestDatabase, BtnTestDPosLinx, toolStripSeparator2, BtnQuit });
            menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            menuToolStripMenuItem.Size = new Size(60, 24);
            menuToolStripMenuItem.Text = "Menu";
            // 
            // BtnOpenAppFolder
            // 
            BtnOpenAppFolder.Image = Properties.Resources.folder;
            BtnOpenAppFolder.Name = "BtnOpenAppFolder";
            BtnOpenAppFolder.Size = new Size(335, 26);
            BtnOpenAppFolder.Text = "Abrir pasta da aplicação";
            BtnOpenAppFolder.Click += BtnOpenAppFolder_Click;
            // 
            // BtnOpenLogFolder
            // 
            BtnOpenLogFolder.Image = Properties.Resources.folder;
            BtnOpenLogFolder.Name = "BtnOpenLogFolder";
            BtnOpenLogFolder.Size = new Size(335, 26);
            BtnOpenLogFolder.Text = "Abrir pasta de logs";
            BtnOpenLogFolder.Click += BtnOpenLogFolder_Click;
            // 
            // BtnOpenLogFile
            // 
            BtnOpenLogFile.Image = Properties.Resources.script_text;
            BtnOpenLogFile.Name = "BtnOpenLogFile";
            BtnOpenLogFile.Size = new Size(335, 26);
            BtnOpenLogFile.Text = "Abrir arquivo de log atual";
            BtnOpenLogFile.Click += BtnOpenLogFile_Click;
            // 
            // BtnOpenAppSettings
            // 
            BtnOpenAppSettings.Image = Properties.Resources.cog2;
            BtnOpenAppSettings.Name = "BtnOpenAppSettings";
            BtnOpenAppSettings.Size = new Size(335, 26);
            BtnOpenAppSettings.Text = "Abrir arquivo de configuração";
            BtnOpenAppSettings.Click += BtnOpenAppSettings_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(332, 6);
            // 
            // BtnEnvChecklist
            // 
            BtnEnvChecklist.Image = Properties.Resources.tick;
            BtnEnvChecklist.Name = "BtnEnvChecklist";
            BtnEnvChecklist.Size = new Size(335, 26);
            BtnEnvChecklist.Text = "Validar ambiente";
            BtnEnvChecklist.Click += BtnEnvChecklist_Click;
            // 
            // BtnTestDatabase
            // 
            BtnTestDatabase.Image = Properties.Resources.database;
            BtnTestDatabase.Name = "BtnTestDatabase";
            BtnTestDatabase.Size = new Size(335, 26);
            BtnTestDatabase.Text = "Testar conexão com banco de dados";
            BtnTestDatabase.Click += BtnTestDatabase_Click;
            // 
            // BtnTestDPosLinx
            // 
            BtnTestDPosLinx.Image = Properties.Resources.visa_credit_card;
            BtnTestDPosLinx.Name = "BtnTestDPosLinx";
            BtnTestDPosLinx.Size = new Size(335, 26);
            BtnTestDPosLinx.Text = "Testar conexão com D-TEF Linx";
            BtnTestDPosLinx.Click += BtnTestDPosLinx_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(332, 6);
            // 
            // BtnQuit
            // 
            BtnQuit.Image = Properties.Resources.cross;
            BtnQuit.Name = "BtnQuit";
            BtnQuit.Size = new Size(335, 26);
            BtnQuit.Text = "Encerrar aplicação";
            BtnQuit.Click += BtnQuit_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new Size(20, 20);
            statusStrip1.Items.AddRange(new ToolStripItem[] { LbBuildTimestamp });
            statusStrip1.Location = new Point(0, 530);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1079, 22);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 1;
            statusStrip1.Text = "statusStrip1";
            // 
            // LbBuildTimestamp
            // 
            LbBuildTimestamp.Name = "LbBuildTimestamp";
            LbBuildTimestamp.Size = new Size(0, 16);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.White;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.646969F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80.353035F));
            tableLayoutPanel1.Controls.Add(panel1, 1, 0);
            tableLayoutPanel1.Controls.Add(PnlLogo, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 30);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(1079, 500);
            tableLayoutPanel1.TabIndex = 9;
            // 
            // panel1
            // 
            panel1.Controls.Add(BtnStop);
            panel1.Controls.Add(TxtOutput);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(BtnStart);
            panel1.Controls.Add(TxtEndpoint);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(211, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(868, 500);
            panel1.TabIndex = 0;
            // 
            // BtnStop
            // 
            BtnStop.BackColor = Color.White;
            BtnStop.Cursor = Cursors.Hand;
            BtnStop.Enabled = false;
            BtnStop.FlatAppearance.BorderColor = Color.Silver;
            BtnStop.FlatStyle = FlatStyle.Flat;
            BtnStop.Location = new Point(744, 13);
            BtnStop.Name = "BtnStop";
            BtnStop.Size = new Size(101, 32);
            BtnStop.TabIndex = 8;
            BtnStop.Text = "Parar";
            BtnStop.UseVisualStyleBackColor = false;
            BtnStop.Click += BtnStop_Click;
            // 
            // TxtOutput
            // 
            TxtOutput.BackColor = Color.White;
            TxtOutput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtOutput.Location = new Point(25, 59);
            TxtOutput.Multiline = true;
            TxtOutput.Name = "TxtOutput";
            TxtOutput.ReadOnly = true;
            TxtOutput.ScrollBars = ScrollBars.Both;
            TxtOutput.Size = new Size(819, 421);
            TxtOutput.TabIndex = 7;
            TxtOutput.WordWrap = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(25, 19);
            label2.Name = "label2";
            label2.Size = new Size(150, 20);
            label2.TabIndex = 4;
            label2.Text = "Endpoint do Serviço :";
            // 
            // BtnStart
            // 
            BtnStart.BackColor = Color.White;
            BtnStart.Cursor = Cursors.Hand;
            BtnStart.FlatAppearance.BorderColor = Color.Silver;
            BtnStart.FlatStyle = FlatStyle.Flat;
            BtnStart.Location = new Point(635, 13);
            BtnStart.Name = "BtnStart";
            BtnStart.Size = new Size(101, 32);
            BtnStart.TabIndex = 6;
            BtnStart.Text = "Iniciar";
            BtnStart.UseVisualStyleBackColor = false;
            BtnStart.Click += BtnStart_Click;
            // 
            // TxtEndpoint
            // 
            TxtEndpoint.BackColor = Color.White;
            TxtEndpoint.Enabled = false;
            TxtEndpoint.Location = new Point(181, 16);
            TxtEndpoint.Name = "TxtEndpoint";
            TxtEndpoint.ReadOnly = true;
            TxtEndpoint.Size = new Size(437, 27);
            TxtEndpoint.TabIndex = 5;
            TxtEndpoint.TabStop = false;
            TxtEndpoint.TextAlign = HorizontalAlignment.Center;
            // 
            // PnlLogo
            // 
            PnlLogo.Dock = DockStyle.Fill;
            PnlLogo.Location = new Point(0, 0);
            PnlLogo.Margin = new Padding(0);
            PnlLogo.Name = "PnlLogo";
            PnlLogo.Size = new Size(211, 500);
            PnlLogo.TabIndex = 1;
            // 
            // MainWindow
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1079, 552);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "MainWindow";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Serviço de Integração TEF";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem BtnTestDPosLinx;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button BtnStop;
        private TextBox TxtOutput;
        private Label label2;
        private Button BtnStart;
        private TextBox TxtEndpoint;
        private Panel PnlLogo;
        private ToolStripMenuItem BtnQuit;
        private ToolStripMenuItem BtnEnvChecklist;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem BtnOpenLogFile;
        private ToolStripMenuItem BtnOpenAppSettings;
        private ToolStripMenuItem BtnOpenAppFolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem BtnTestDatabase;
        private ToolStripStatusLabel LbBuildTimestamp;
        private ToolStripMenuItem BtnOpenLogFolder;
    }
}
