/*
 * TEF receipt type values: CREDITO and DEBITO as full words, and CNC for Cancelamento.
 */
namespace CardPaymentServiceApp.Model.Constants {
    public static class RecebimentoTefTipo {
        public const string Credito = "CREDITO";
        public const string Debito = "DEBITO";
        public const string Cancelamento = "CNC";
    }
}
