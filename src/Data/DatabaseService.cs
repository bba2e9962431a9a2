/*
 * Generic base for data-access services, each holding its own DatabaseContext. Insert and Update
 * only stage entities in the context's change tracker. Nothing reaches the database until Commit
 * or GenerateNextId calls SaveChanges, so GenerateNextId also writes any changes staged before it.
 * TableExists chooses a provider-specific catalog query from the configured database type and runs
 * it on the given context's connection.
 */
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Logging;
using CardPaymentServiceApp.Model;
using CardPaymentServiceApp.Settings;
using Microsoft.EntityFrameworkCore;

namespace CardPaymentServiceApp.Data {
    public class DatabaseService<T> where T : BaseModel {
        /// <summary>
        /// The service owns this context. It is disposed on process exit and replaced by
        /// ReloadDbContext, so subclasses should reach it through this field each time.
        /// </summary>
        protected DatabaseContext db = new();

        protected DatabaseService() {
            // Disposes the context when the process exits. Each instance registers one handler,
            // and the shown code does not remove it.
            AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
        }

        private void CurrentDomain_ProcessExit(object? sender, EventArgs e) => db.Dispose();

        /// <summary>
        /// Disposing first drops every tracked entity and any unsaved change, and then a fresh
        /// context takes its place.
        /// </summary>
        public void ReloadDbContext() {
            db.Dispose();
            db = new DatabaseContext();
        }

        /// <summary>
        /// Reads the counter row for tipo, increments it and saves immediately, returning the new
        /// value. For example, Numero 41 becomes 42, while 0 or a negative value restarts at 1. A
        /// missing counter row, like any other failure, surfaces as a DatabaseException that wraps
        /// the cause.
        /// </summary>
        public int GenerateNextId(string tipo) {
            try {
                Contador? cntMax = (from cnt in db.Contadores where cnt.Tipo == tipo select cnt).ToList().FirstOrDefault();
                ArgumentNullException.ThrowIfNull(cntMax);
                int id = (cntMax.Numero > 0) ? cntMax.Numero + 1 : 1;
                cntMax.Numero = id;

                db.Update(cntMax);
                db.SaveChanges();

                return id;
            } catch(Exception ex) {
                throw new DatabaseException(String.Format(Resource.ErrorGeneratingIdOfType, tipo), ex);
            }
        }

        /// <summary>
        /// Only stages the entity; Commit writes it.
        /// </summary>
        public void Insert(T model) {
            db.Add(model);
        }

        public void Update(T model) {
            db.Update(model);
        }

        /// <summary>
        /// Saves every change the context tracks, not only changes to T entities, and wraps any
        /// failure in a DatabaseException.
        /// </summary>
        public void Commit() { 
            try {
                db.SaveChanges();
            } catch (Exception ex) {
                throw new DatabaseException(Resource.ErrorSavingDatabaseChanges, ex);
            }
        }

        /// <summary>
        /// Returns false for any database type other than SQL Server or Oracle.
        /// </summary>
        public bool TableExists(DatabaseContext context, string tableName) {
            AppSettings settings = AppSettings.Retrieve();
            if (settings.DatabaseType == "SQL Server") {
                return TableExistsInSqlServer(context, tableName);
            } else if (settings.DatabaseType == "Oracle") {
                return TableExistsInOracle(context, tableName);
            }
            return false;
        }

        private static bool TableExistsInSqlServer(DatabaseContext context, string tableName) {
            var conn = context.Database.GetDbConnection();
            // Opens the connection explicitly so the raw command can run on it, and closes it
            // again before the result is checked.
            context.Database.OpenConnection();
            using(var cmd = conn.CreateCommand()) {
                cmd.CommandText = @"
                SELECT COUNT(*)
                FROM INFORMATION_SCHEMA.TABLES
                WHERE TABLE_NAME = @tableName";
                var param = cmd.CreateParameter();
                param.ParameterName = "@tableName";
                param.Value = tableName;
                cmd.Parameters.Add(param);
                var result = cmd.ExecuteScalar();
                context.Database.CloseConnection();
                if (result is not null) {
                    // SQL Server returns COUNT(*) as int, so a direct cast works here.
                    return (int)result > 0;
                } else {
                    throw new DatabaseException(String.Format(Resource.ErrorCheckingForTable, tableName));
                }
            }
        }

        private static bool TableExistsInOracle(DatabaseContext context, string tableName) {
            var conn = context.Database.GetDbConnection();
            context.Database.OpenConnection();
            using (var cmd = conn.CreateCommand()) {
                cmd.CommandText = @"
                    SELECT COUNT(*) 
                    FROM USER_TABLES 
                    WHERE TABLE_NAME = :tableName";
                var param = cmd.CreateParameter();
                param.ParameterName = "tableName";
                // Upper-cases the name because USER_TABLES stores unquoted Oracle names in upper
                // case. The search covers only tables in the current user's schema.
                param.Value = tableName.ToUpper();
                cmd.Parameters.Add(param);
                var result = cmd.ExecuteScalar();
                context.Database.CloseConnection();
                if (result is not null) {
                    // Convert.ToInt32 accepts whatever numeric type the Oracle provider returns
                    // for COUNT(*).
                    return Convert.ToInt32(result) > 0;
                } else {
                    throw new DatabaseException(String.Format(Resource.ErrorCheckingForTable, tableName));
                }
            }
        }
    }
}
