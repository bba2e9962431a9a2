/*
 * Returns a fixed card payment result. It ignores the amount, option and instalment count, sets
 * the NSU to zeros, fills the three text outputs from files under CuponsParaTeste resolved against
 * the current working directory, and returns 0.
 */
namespace CardPaymentServiceApp.Mock
{
    public static class TefLinxMock
    {
        public static int PagarCartao(
            string valor,
            ref string p_sNsu,
            string opcao,
            int parcelas,
            ref string p_sLogSimples,
            ref string p_sLogEstendido,
            ref string p_sCupom)
        {
            p_sNsu = "000000";
            p_sLogSimples = File.ReadAllText("CuponsParaTeste\\venda_credito_cupom_est_1.txt");
            p_sLogEstendido = File.ReadAllText("CuponsParaTeste\\venda_credito_log_est_1.txt");
            p_sCupom = File.ReadAllText("CuponsParaTeste\\venda_credito_cupom_compl_1.txt");

            return 0;
        }
    }
}
