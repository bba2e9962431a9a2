/*
 * Smoke-tests the database setup and returns its progress messages. It builds a fresh context,
 * checks that every DbSet is present, then reads at most one row from each of ten tables. Which
 * query path runs depends on the configured database type. If the type is neither SQL Server nor
 * Oracle, only the null checks run and the list comes back empty. A failing read throws out of Run
 * instead of adding a message.
 */
using CardPaymentServiceApp.Model;
using CardPaymentServiceApp.Settings;
using Microsoft.EntityFrameworkCore;

namespace CardPaymentServiceApp.Data {
    public static class DatabaseTest {
        /// <summary>
        /// Static so the helpers can append to it. Run assigns a new list on each call, so a list
        /// returned earlier is not changed by later runs.
        /// </summary>
        private static List<string> results = [];
        public static List<string> Run() {
            results = [];
            using DatabaseContext db = new();
            // Throws ArgumentNullException if any DbSet property is unset, before any query runs.
            ArgumentNullException.ThrowIfNull(db.Empresas);
            ArgumentNullException.ThrowIfNull(db.Setores);
            ArgumentNullException.ThrowIfNull(db.Contadores);
            ArgumentNullException.ThrowIfNull(db.Recebimentos);
            ArgumentNullException.ThrowIfNull(db.RecebimentosTef);
            ArgumentNullException.ThrowIfNull(db.MovimentosTesouraria);
            ArgumentNullException.ThrowIfNull(db.TokensAutenticacao);
            ArgumentNullException.ThrowIfNull(db.FechamentosCaixa);
            ArgumentNullException.ThrowIfNull(db.ItensProtocoloConvenio);
            ArgumentNullException.ThrowIfNull(db.CompFechamentosRecep);

            AppSettings settings = AppSettings.Retrieve();
            if (settings.DatabaseType == "SQL Server") {
                results.Add("Verificando tabelas SQL Server...");
                // The string only labels the message. On this path EF queries the table mapped to
                // the entity.
                SelectFirstSqlServer(db.Empresas, "EMP");
                SelectFirstSqlServer(db.Setores, "STR");
                SelectFirstSqlServer(db.Contadores, "CNT");
                SelectFirstSqlServer(db.Recebimentos, "RDI");
                SelectFirstSqlServer(db.RecebimentosTef, "RDI_TEF");
                SelectFirstSqlServer(db.MovimentosTesouraria, "MTE");
                SelectFirstSqlServer(db.TokensAutenticacao, "GRW");
                SelectFirstSqlServer(db.FechamentosCaixa, "FCX");
                SelectFirstSqlServer(db.ItensProtocoloConvenio, "IPC");
                SelectFirstSqlServer(db.CompFechamentosRecep, "IFR");
            } else if (settings.DatabaseType == "Oracle") {
                results.Add("Verificando tabelas Oracle...");
                SelectFirstOracle(db.Empresas, "EMP");
                SelectFirstOracle(db.Setores, "STR");
                SelectFirstOracle(db.Contadores,"CNT");
                SelectFirstOracle(db.Recebimentos,"RDI");
                SelectFirstOracle(db.RecebimentosTef,"RDI_TEF");
                SelectFirstOracle(db.MovimentosTesouraria,"MTE");
                SelectFirstOracle(db.TokensAutenticacao,"GRW");
                SelectFirstOracle(db.FechamentosCaixa,"FCX");
                SelectFirstOracle(db.ItensProtocoloConvenio,"IPC");
                SelectFirstOracle(db.CompFechamentosRecep,"IFR");
            }

            return results;

        }

        /// <summary>
        /// A table counts as ok once FirstOrDefault returns without throwing, so an empty table
        /// also passes.
        /// </summary>
        private static T? SelectFirstSqlServer<T>(DbSet<T> dbSet, string tableName) where T : BaseModel {
            T? result = dbSet.FirstOrDefault();
            results.Add($"Tabela {tableName} ok");
            return result;
        }
        private static T? SelectFirstOracle<T>(DbSet<T> dbSet, string tableName) where T : BaseModel {
            // ROWNUM = 1 limits Oracle to one row. The name goes into the SQL as written, so it
            // must be the real table name.
            string query = $"SELECT * FROM {tableName} WHERE ROWNUM = 1";
            // AsEnumerable makes FirstOrDefault run in memory, so only the raw SQL is sent and EF
            // composes nothing onto it.
            T? result = dbSet.FromSqlRaw(query).AsEnumerable().FirstOrDefault();
            results.Add($"Tabela {tableName} ok");
            return result;
        }
    }
}
