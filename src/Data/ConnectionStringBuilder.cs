/*
 * Turns a DatabaseConnectionParameters into a provider-specific connection string by appending
 * semicolon-separated key=value pairs to a StringBuilder, with one method for SQL Server and one
 * for Oracle.
 */
using System.Text;

namespace CardPaymentServiceApp.Data {
    public static class ConnectionStringBuilder {

        /// <summary>
        /// Builds a SQL Server string that logs in with the given user and password (integrated
        /// security off), pools between 0 and 100 connections and requests read-write intent. The
        /// last pair has no trailing semicolon.
        /// </summary>
        public static string SqlServer(DatabaseConnectionParameters param) {
            return new StringBuilder()
                .Append($"Data Source={param.Host};")
                .Append($"Initial Catalog={param.InitialCatalog};")
                .Append($"Integrated Security=False;")
                .Append($"User ID={param.Username};")
                .Append($"Password={param.Password};")
                .Append($"Pooling=True;")
                .Append($"Min Pool Size=0;")
                .Append($"Max Pool Size=100;")
                .Append($"MultipleActiveResultSets=False;")
                .Append($"Encrypt=False;")
                .Append($"TrustServerCertificate=False;")
                .Append($"ApplicationIntent=ReadWrite")
                .ToString();

        }
        /// <summary>
        /// Oracle takes only the credentials and a data source. Host fills Data Source, and
        /// InitialCatalog is not used.
        /// </summary>
        public static string Oracle(DatabaseConnectionParameters param) {
            return new StringBuilder()
                .Append($"User ID={param.Username};")
                .Append($"Password={param.Password};")
                .Append($"Data Source={param.Host}")
                .ToString();
        }
    }
}
