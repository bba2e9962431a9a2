/*
 * Exception for database failures, built with or without an inner exception. Details has a private
 * setter, and neither constructor sets it.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class DatabaseException: Exception {
        public string[]? Details { get; private set; }

        public DatabaseException(string message) :
            base(message) { }

        public DatabaseException(string message, Exception innerException) :
            base(message, innerException) { }
    }
}
