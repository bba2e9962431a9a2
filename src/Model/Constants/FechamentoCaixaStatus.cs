/*
 * Single-letter status codes for FechamentoCaixa: C for Cancelado and R for Recepcao.
 */
namespace CardPaymentServiceApp.Model.Constants {
    public static class FechamentoCaixaStatus {
        public const string Cancelado = "C";
        public const string Recepcao = "R";
    }
}
