using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Forms;
using CardPaymentServiceApp.Logging;
using CardPaymentServiceApp.RequestProcessors;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Settings;
using CardPaymentServiceApp.Util;

namespace CardPaymentServiceApp
{
    public static class EntryPoint
    {
        [STAThread]
        static void Main()
        {
            // This runs before the single-instance check, so a second launch that is refused still
            // registers startup.
            StartupManager.AddApplicationToStartup();

            // The named mutex lets only one instance run. `using var` holds it until Main returns,
            // so the lock lasts while the window runs; createdNew is false when another process
            // already owns it.
            using var mutex = new Mutex(true, "{CardPaymentServiceApp}", out var createdNew);

            if (createdNew)
            {
                ApplicationConfiguration.Initialize();
                // The DPI mode must be set before the first window is created.
                Application.SetHighDpiMode(HighDpiMode.DpiUnaware);
                Application.Run(new MainWindow());
            }
            else
            {
                MessageBox.Show("Já existe uma instância deste aplicativo executando no momento. Não é permitido executar múltiplas instâncias.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    public partial class MainWindow : Form
    {
        private readonly Logger logger = Logger.GetInstance();
        private readonly WebSocketServer ws;
        private readonly NotifyIcon notifyIcon = new NotifyIcon();
        private readonly LogoPanel logoPanel = new LogoPanel();

        private AppSettings appSettings;
        private bool firstTimeShown = true;

        public MainWindow()
        {
            // "Inicializa" os controles
            InitializeComponent();

            // Apresenta a data de criação do arquivo .exe
            this.LoadBuildTimestamp();

            // A janela inicia invisível (de página, app, ou minimizado na bandeja)
            // Seta visible para exibir
            this.Visible = true;

            // Lida com o fechamento da janela
            this.FormClosing += MainWindow_FormClosing;

            // Lida com o ícone da bandeja
            Icon = Properties.Resources.velvibex_app;
            notifyIcon.Icon = Properties.Resources.velvibex_app;
            notifyIcon.Text = Text;
            // The tray icon is visible only while the window is hidden.
            notifyIcon.Visible = false;
            notifyIcon.DoubleClick += new EventHandler(NotifyIcon_DoubleClick);

            // Adiciona o controle de arte
            logoPanel.Parent = PnlLogo;

            // O TextBox passa a receber logs
            logger.SetTextBox(TxtOutput);
            logger.Print("Iniciando...");
            logger.Print($"Diretório da aplicação em: {FilePathUtils.GetApplicationDirectory()}");

            // Verifica a existência do arquivo de configurações. Caso não exista, o método ShowSettingsWindow abre a janela para o operador editar as configurações.
            this.appSettings = AppSettings.FileExists ? AppSettings.Retrieve() : ShowSettingsWindow();

            // Instancia o servidor de WebSocket
            this.ws = new WebSocketServer(logger);

            // Caso a aplicação possa ser parada, habilita os botões de iniciar e parar o servidor.
            if (this.appSettings.AllowStartStop)
            {
                this.BtnStart.Enabled = true;
                this.BtnStop.Enabled = true;
            }
            else
            {
                this.BtnStart.Enabled = false;
                this.BtnStop.Enabled = false;
            }

            // Nas operações onde se faz necessária a exibição de janelas para o operador (impressão do cupom), a propriedade MainWindow da classe ImpressaoCupomProcessor é inicializada neste momento.
            ImpressaoCupomProcessor.MainWindow = this;

            // Lida com a primeira exibição da janela
            this.BeginInvoke(new MethodInvoker(() => MainWindow_Shown(this, EventArgs.Empty)));

            // Inicia o WebSocketServer
            this.Start();
        }

        private void LoadBuildTimestamp()
        {
            // The timestamp file is optional. Without it the status label stays empty; Trim drops
            // a trailing newline.
            var path = FilePathUtils.GetFileInsideApplicationDirectory("build_timestamp");

            if (File.Exists(path))
            {
                LbBuildTimestamp.Text = $"Versão gerada em: {File.ReadAllText(path).Trim()}";
            }
        }

        /// <summary>
        /// The constructor queues this call with BeginInvoke, so it runs once the message loop is
        /// running. The flag keeps the first-show logic from running twice.
        /// </summary>
        private void MainWindow_Shown(object? sender, EventArgs e)
        {
            if (this.firstTimeShown)
            {
                this.firstTimeShown = false;
                this.OnFirstTimeShown();
            }
        }

        private void OnFirstTimeShown()
        {
            // Caso a janela esteja configurada para ser apresentada como ícone na bandeja ao invés de ser abertaa como aplicação regular da áreade trabalho/barra de tarefas, o aplicativo é minimizado logo que exibido pela primeira vez.
            if (this.appSettings.HideWindowOnStartup)
            {
                MinimizeToTrayIcon();
            }
        }


        /// <summary>
        /// If the dialog is cancelled, default settings are returned without being saved.
        /// </summary>
        private AppSettings ShowSettingsWindow()
        {
            SettingsWindow settingsWindow = new SettingsWindow();

            if (settingsWindow.ShowDialog(this) == DialogResult.OK)
            {
                var appSettings = settingsWindow.AppSettings;
                appSettings.Save();
                return appSettings;
            }

            return new AppSettings();
        }

        /// <summary>
        /// Closing the window only hides it to the tray. The process ends only on Application.Exit
        /// (the Quit menu item), a Windows shutdown or Task Manager; any other close reason is
        /// cancelled.
        /// </summary>
        private void MainWindow_FormClosing(object? sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall &&
                e.CloseReason != CloseReason.WindowsShutDown &&
                e.CloseReason != CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                this.MinimizeToTrayIcon();
            }
        }

        private void NotifyIcon_DoubleClick(object? sender, EventArgs e)
        {
            ReturnFromTrayIcon();
        }

        private void MinimizeToTrayIcon()
        {
            Hide();
            notifyIcon.Visible = true;
        }

        private void ReturnFromTrayIcon()
        {
            Show();
            // Show alone would leave a minimized window minimized, so the state is reset to
            // Normal.
            WindowState = FormWindowState.Normal;
            notifyIcon.Visible = false;
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            this.Start();
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            this.Stop();
        }

        private void Start()
        {
            try
            {
                // Settings are read again on every start, so edits to the file apply without
                // restarting the app.
                this.appSettings = AppSettings.Reload();
                ws.Start();
                TxtEndpoint.Text = ws.Endpoint;

                // When AllowStartStop is false, both buttons stay disabled, because the
                // constructor already set them that way.
                if (this.appSettings.AllowStartStop)
                {
                    this.BtnStart.Enabled = false;
                    this.BtnStop.Enabled = true;
                }
            }
            catch (InvalidWebSocketPortException ex)
            {
                // Only a bad port is handled here; the endpoint text and buttons are left as they
                // were. Other exceptions propagate.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Stop()
        {
            this.ws.Stop();
            TxtEndpoint.Text = "";

            // This uses the settings loaded by the last Start.
            if (this.appSettings.AllowStartStop)
            {
                this.BtnStart.Enabled = true;
                this.BtnStop.Enabled = false;
            }
        }

        private void BtnTestDPosLinx_Click(object sender, EventArgs e)
        {
            // Modal forms are not disposed on close, so `using` releases the dialog.
            using var testWindow = new TefLinxTestWindow();
            testWindow.ShowDialog(this);
        }

        private void BtnQuit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void BtnOpenLogFile_Click(object sender, EventArgs e)
        {
            // The file always opens in Notepad, whatever the default editor is.
            System.Diagnostics.Process.Start("notepad.exe", Logger.GetFilename());
        }

        private void BtnOpenAppSettings_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("notepad.exe", AppSettings.FilePath);
        }

        private void BtnOpenAppFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", FilePathUtils.GetApplicationDirectory());
        }

        private void BtnOpenLogFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", LogFileManager.LogsFolder);
        }
        private void BtnEnvChecklist_Click(object sender, EventArgs e)
        {
            new EnvironmentChecklist(this).RunChecks();
        }

        private void BtnTestDatabase_Click(object sender, EventArgs e)
        {
            new EnvironmentChecklist(this).CheckDatabase();
        }
    }
}
