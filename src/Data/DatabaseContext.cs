/*
 * Entity Framework Core context that maps the application's tables and chooses its database
 * provider from AppSettings when it is configured. OnConfiguring reads the connection string and
 * database type each time a context is configured, so every new DatabaseContext follows the
 * current settings. OnModelCreating declares composite keys for six entities, and key order
 * follows the anonymous-type member order.
 */
using CardPaymentServiceApp.Logging;
using CardPaymentServiceApp.Model;
using CardPaymentServiceApp.Settings;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace CardPaymentServiceApp.Data {
    public class DatabaseContext : DbContext {

        public DbSet<Empresa> Empresas { get; set; }
        public DbSet<Setor> Setores { get; set; }
        public DbSet<MovimentoTesouraria> MovimentosTesouraria { get; set; }
        public DbSet<RecebimentoTef> RecebimentosTef { get; set; }
        public DbSet<Recebimento> Recebimentos { get; set; }
        public DbSet<Contador> Contadores { get; set; }
        public DbSet<TokenAutenticacao> TokensAutenticacao { get; set; }
        public DbSet<FechamentoCaixa> FechamentosCaixa { get; set; }
        public DbSet<ComposicaoFechamentoRecepcao> CompFechamentosRecep { get; set; }
        public DbSet<ItemProtocoloConvenio> ItensProtocoloConvenio { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) {
            AppSettings settings = AppSettings.Retrieve();
            string connectionString = settings.ConnectionString;
            // Throws before any provider is set up when the settings hold a null, empty or
            // whitespace connection string.
            ArgumentException.ThrowIfNullOrWhiteSpace(connectionString);

            // The database type must match "SQL Server" or "Oracle" exactly. Any other value
            // configures no provider, though logging is still attached.
            if(settings.DatabaseType == "SQL Server") {
                optionsBuilder.UseSqlServer(connectionString, options => {
                    // Retries transient SQL Server failures up to 5 times, waiting at most 5
                    // seconds between attempts. Null adds no extra error numbers to the retryable
                    // set.
                    options.EnableRetryOnFailure(5, TimeSpan.FromSeconds(5), null);
                });
            } else if(settings.DatabaseType == "Oracle") {
                optionsBuilder.UseOracle(connectionString, oracleOptions => {
                    // Makes EF generate SQL that Oracle Database 19 accepts.
                    oracleOptions.UseOracleSQLCompatibility(OracleSQLCompatibility.DatabaseVersion19);
                });
            }

            // Sends only EF messages at Error level or above to the application logger.
            optionsBuilder.LogTo(Logger.GetInstance().Print, LogLevel.Error);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder) {
            modelBuilder.Entity<Contador>()
                .HasKey(cnt => new { cnt.Tipo, cnt.Serie });

            modelBuilder.Entity<Recebimento>()
                .HasKey(rdi => new { rdi.MteSerie, rdi.MteSeq, rdi.RdiSeq });

            modelBuilder.Entity<MovimentoTesouraria>()
                .HasKey(mte => new { mte.MteSerie, mte.MteSeq });

            modelBuilder.Entity<FechamentoCaixa>()
                .HasKey(fcx => new { fcx.FcxCcrCaixa, fcx.FcxDthrAtual });

            modelBuilder.Entity<ComposicaoFechamentoRecepcao>()
                .HasKey(ifr => new { ifr.IfrFcxCcrCaixa, ifr.IfrFcxDthrAtual, ifr.IfrMteSerie, ifr.IfrMteSeq, ifr.IfrSeq });

            modelBuilder.Entity<ItemProtocoloConvenio>()
                .HasKey(ipc => new { ipc.IpcFpcSerie, ipc.IpcFpcNum, ipc.IpcOsmSerie, ipc.IpcOsmNum});
        }
    }
}
