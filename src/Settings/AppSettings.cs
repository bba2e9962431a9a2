/*
 * Holds the program's settings, read from and written to appsettings.json in the application
 * directory, with one process-wide cached instance. Retrieve returns the cache and loads the file
 * only the first time. Reload always rereads the file and replaces the cache, and Save writes this
 * instance and makes it the cache. The attributes group and label the properties for a property
 * grid, and ConnectionString is rebuilt on each read instead of being stored.
 */
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Util;

namespace CardPaymentServiceApp.Settings {
    public class AppSettings {
        private static readonly JsonSerializerOptions jsonOptions = new() { WriteIndented = true };
        private static AppSettings? current;

        public static string FilePath => FilePathUtils.GetFileInsideApplicationDirectory("appsettings.json");

        public static bool FileExists => File.Exists(FilePath);

        [Category("Servidor"), DisplayName("Porta do WebSocket")]
        public int WebSocketPort { get; set; } = WebSocketServer.DefaultPort;

        [Category("Servidor"), DisplayName("Usar HTTPS")]
        public bool UseHttps { get; set; }

        [Category("Servidor"), DisplayName("Permitir iniciar e parar")]
        public bool AllowStartStop { get; set; }

        [Category("Aplicação"), DisplayName("Ocultar janela ao iniciar")]
        public bool HideWindowOnStartup { get; set; }

        [Category("Banco de dados"), DisplayName("Tipo (SQL Server ou Oracle)")]
        public string DatabaseType { get; set; } = "SQL Server";

        [Category("Banco de dados"), DisplayName("Servidor do banco")]
        public string DatabaseHost { get; set; } = "";

        [Category("Banco de dados"), DisplayName("Banco")]
        public string DatabaseCatalog { get; set; } = "";

        [Category("Banco de dados"), DisplayName("Usuário")]
        public string DatabaseUser { get; set; } = "";

        [Category("Banco de dados"), DisplayName("Senha"), PasswordPropertyText(true)]
        public string DatabasePassword { get; set; } = "";

        [JsonIgnore, Browsable(false)]
        public string ConnectionString {
            get {
                var param = new DatabaseConnectionParameters(DatabaseHost, DatabaseUser, DatabasePassword, DatabaseCatalog);
                // Only the exact text "Oracle" selects the Oracle builder; any other value,
                // including "oracle", builds a SQL Server connection string.
                return DatabaseType == "Oracle" ? ConnectionStringBuilder.Oracle(param) : ConnectionStringBuilder.SqlServer(param);
            }
        }

        public static AppSettings Retrieve() =>
            current ?? Reload();

        public static AppSettings Reload() {
            if (!FileExists) {
                // A missing file is an error, not a fall-back to defaults; defaults are used only
                // when the file's JSON deserializes to null.
                throw new ConfigFileNotFoundException();
            }
            current = JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(FilePath)) ?? new AppSettings();
            return current;
        }

        public void Save() {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(this, jsonOptions));
            // Makes later Retrieve calls return this very instance without rereading the file.
            current = this;
        }

        /// <summary>
        /// Lists every setting except the password.
        /// </summary>
        public override string ToString() =>
            $"Porta: {WebSocketPort}; HTTPS: {UseHttps}; Permitir iniciar e parar: {AllowStartStop}; Ocultar janela ao iniciar: {HideWindowOnStartup}; " +
            $"Banco de dados: {DatabaseType} em {DatabaseHost}, banco {DatabaseCatalog}, usuário {DatabaseUser}";
    }
}
