/*
 * Status codes for TEF receipts. Gerado is stored as E, not G, and Cancelado is stored as C.
 */
namespace CardPaymentServiceApp.Model.Constants {
    public static class RecebimentoTefStatus {
        public const string Gerado = "E";
        public const string Cancelado = "C";
    }
}
