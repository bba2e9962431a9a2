namespace CardPaymentServiceApp.Exceptions {
    public class DatabaseException: Exception {
        public string[]? Details { get; private set; }
    }
}
