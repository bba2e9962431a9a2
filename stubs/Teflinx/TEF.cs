// Substituto da biblioteca D-TEF da Linx (Teflinx.TEF), que comanda o terminal de cartões, um dispositivo que não existe aqui.
// Autoriza qualquer valor positivo (em centavos) e devolve os registros de largura fixa com cada campo na posição em que
// RecebimentoTefDllService.CreatePaymentReceipt o lê; qualquer outro valor é recusado com o código 11 (não autorizada).
using System.Globalization;
using System.Text;

namespace Teflinx
{
    public class TEF
    {
        private const string Terminal = "0001";
        private const string Rede = "CIEL";
        private static int lastNsu = Environment.TickCount % 900000;

        public int PagarCartao(string valor, ref string nsu, string opcao, int parcelas, ref string cupomEstendido, ref string logEstendido, ref string cupom)
        {
            if (!long.TryParse(valor, NumberStyles.None, CultureInfo.InvariantCulture, out long centavos) || centavos <= 0)
            {
                return 11;
            }

            bool credito = opcao == "CREDITO";
            string cartao = credito ? "4111********1111" : "5067********0001";
            string operadora = credito ? "VISA" : "ELO ";
            int numeroParcelas = Math.Max(parcelas, 1);
            DateTime data = DateTime.Now;
            nsu = (Interlocked.Increment(ref lastNsu) % 1000000).ToString("D6");

            cupomEstendido = Layout(
                (1, Terminal),
                (14, data.ToString("ddMMyyyyHHmmss")),
                (47, centavos.ToString("D12")),
                (62, cartao),
                (105, numeroParcelas.ToString("D2")),
                (117, (centavos / numeroParcelas).ToString("D12")),
                (129, 0.ToString("D12")),
                (248, operadora));
            logEstendido = Layout((33, nsu), (75, Rede));
            cupom = string.Join(Environment.NewLine,
                "D-TEF LINX",
                $"{opcao} {numeroParcelas}x",
                $"CARTAO: {cartao} {operadora.Trim()}",
                $"VALOR: R$ {(centavos / 100m).ToString("N2", new CultureInfo("pt-BR"))}",
                $"NSU: {nsu}  REDE: {Rede}",
                $"DATA: {data:dd/MM/yyyy HH:mm:ss}");
            return 0;
        }

        // Monta um registro de largura fixa: cada valor começa na posição (a partir de 1) indicada
        private static string Layout(params (int Start, string Value)[] fields)
        {
            var text = new StringBuilder();
            foreach (var (start, value) in fields)
            {
                text.Append(' ', start - 1 - text.Length).Append(value);
            }
            return text.ToString();
        }
    }
}
