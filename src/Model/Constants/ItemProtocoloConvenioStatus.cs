/*
 * Single-letter status codes for ItemProtocoloConvenio: A for Aberto and D for Devolvido.
 */
namespace CardPaymentServiceApp.Model.Constants {
    public static class ItemProtocoloConvenioStatus {
        public const string Aberto = "A";

        public const string Devolvido = "D";
    }
}
