/*
 * Holds the host, username, password and initial catalog that ConnectionStringBuilder reads. The
 * constructor sets all four together, and each stays settable afterwards.
 */
namespace CardPaymentServiceApp.Data {
    public class DatabaseConnectionParameters {
        public DatabaseConnectionParameters(string host, string username, string password, string initialCatalog) {
            Host = host;
            Username = username;
            Password = password;
            InitialCatalog = initialCatalog;
        }

        public string Host { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Only the SQL Server builder reads this value.
        /// </summary>
        public string InitialCatalog { get; set; }
    }
}
