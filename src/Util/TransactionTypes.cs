/*
 * Tells whether an option is credit or debit by exact, case-sensitive match against the two
 * RecebimentoTefTipo constants.
 */
using CardPaymentServiceApp.Model.Constants;

namespace CardPaymentServiceApp.Util {
    public static class TransactionTypes {
        private static readonly string[] types = { RecebimentoTefTipo.Credito, RecebimentoTefTipo.Debito };

        public static bool Contain(string opcao) =>
            types.Contains(opcao);
    }
}
