// Substitutos, só na compilação net48 (Mono), dos provedores do EF Core para SQL Server e Oracle, que não existem aqui:
// UseSqlServer e UseOracle entregam o contexto ao PostgreSQL (Npgsql), traduzindo as chaves que o ConnectionStringBuilder
// escreve (Data Source = servidor[,porta], Initial Catalog, User ID, Password). EnableRetryOnFailure usa a estratégia de
// novas tentativas do Npgsql. LogTo (EF Core 5+) é atendido com UseLoggerFactory do EF Core 3.1.
using System.Collections.Concurrent;
using System.Data.Common;
using Microsoft.Extensions.Logging;
using Npgsql;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;

namespace Microsoft.EntityFrameworkCore
{
    public enum OracleSQLCompatibility
    {
        DatabaseVersion19
    }

    public class SqlServerDbContextOptionsBuilder
    {
        private readonly NpgsqlDbContextOptionsBuilder npgsql;

        public SqlServerDbContextOptionsBuilder(NpgsqlDbContextOptionsBuilder npgsql)
        {
            this.npgsql = npgsql;
        }

        // Os números de erro do SQL Server não existem no PostgreSQL: valem os erros transitórios do Npgsql
        public SqlServerDbContextOptionsBuilder EnableRetryOnFailure(int maxRetryCount, TimeSpan maxRetryDelay, ICollection<int>? errorNumbersToAdd)
        {
            npgsql.EnableRetryOnFailure(maxRetryCount, maxRetryDelay, null);
            return this;
        }
    }

    public class OracleDbContextOptionsBuilder
    {
        // O PostgreSQL não tem níveis de compatibilidade de SQL do Oracle
        public OracleDbContextOptionsBuilder UseOracleSQLCompatibility(OracleSQLCompatibility compatibility) => this;
    }

    public static class DatabaseProviderStandIns
    {
        private static readonly ConcurrentDictionary<(Action<string>, LogLevel), ILoggerFactory> loggerFactories = new();

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString, Action<SqlServerDbContextOptionsBuilder> sqlServerOptionsAction) =>
            optionsBuilder.UseNpgsql(ToPostgreSql(connectionString), npgsql => sqlServerOptionsAction(new SqlServerDbContextOptionsBuilder(npgsql)));

        public static DbContextOptionsBuilder UseOracle(this DbContextOptionsBuilder optionsBuilder, string connectionString, Action<OracleDbContextOptionsBuilder> oracleOptionsAction)
        {
            oracleOptionsAction(new OracleDbContextOptionsBuilder());
            return optionsBuilder.UseNpgsql(ToPostgreSql(connectionString));
        }

        // Uma fábrica por destino e nível, para que o EF Core não crie um provedor de serviços novo a cada contexto
        public static DbContextOptionsBuilder LogTo(this DbContextOptionsBuilder optionsBuilder, Action<string> action, LogLevel minimumLevel) =>
            optionsBuilder.UseLoggerFactory(loggerFactories.GetOrAdd((action, minimumLevel),
                key => LoggerFactory.Create(builder => builder.AddProvider(new ActionLoggerProvider(key.Item1, key.Item2)))));

        public static string ToPostgreSql(string connectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var target = new NpgsqlConnectionStringBuilder();
            string Value(string key) => source.TryGetValue(key, out object? value) ? Convert.ToString(value) ?? "" : "";

            string[] server = Value("Data Source").Split(',');
            target.Host = server[0].Trim();
            if (server.Length > 1)
            {
                target.Port = int.Parse(server[1].Trim());
            }
            if (Value("Initial Catalog").Length > 0)
            {
                target.Database = Value("Initial Catalog");
            }
            target.Username = Value("User ID");
            target.Password = Value("Password");
            return target.ConnectionString;
        }

        private sealed class ActionLoggerProvider : ILoggerProvider, ILogger
        {
            private readonly Action<string> action;
            private readonly LogLevel minimumLevel;

            public ActionLoggerProvider(Action<string> action, LogLevel minimumLevel)
            {
                this.action = action;
                this.minimumLevel = minimumLevel;
            }

            public ILogger CreateLogger(string categoryName) => this;

            public IDisposable? BeginScope<TState>(TState state) => null;

            public bool IsEnabled(LogLevel logLevel) => logLevel >= minimumLevel;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            {
                if (IsEnabled(logLevel))
                {
                    action(formatter(state, exception));
                }
            }

            public void Dispose()
            {
            }
        }
    }
}
