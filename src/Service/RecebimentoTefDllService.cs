/*
 * Builds and stores a RecebimentoTef from a fixed-width extended receipt string and a log string,
 * taking each field from a set position. InsertRecebimentoTEF takes a new id from the TEF
 * sequence, parses the fields through CreatePaymentReceipt, then inserts and commits the record.
 */
using System.Globalization;
using CardPaymentServiceApp.Data;
using static CardPaymentServiceApp.Util.PowerBuilderFunctions;
using CardPaymentServiceApp.Model;
using CardPaymentServiceApp.Model.Constants;

namespace CardPaymentServiceApp.Service
{
    public class RecebimentoTefDllService : DatabaseService<RecebimentoTef>
    {
        public RecebimentoTef InsertRecebimentoTEF(string opcao, string nsu, string cupomCompleto, string cupomEstendido, string logEstendido)
        {
            var rdiTef = CreatePaymentReceipt(GenerateNextId("TEF"), opcao, nsu, cupomCompleto, cupomEstendido, logEstendido);
            Insert(rdiTef);
            Commit();
            return rdiTef;
        }

        public static RecebimentoTef CreatePaymentReceipt(int id, string opcao, string nsu, string cupomCompleto, string cupomEstendido, string logEstendido)
        {
            // Cupom joins 4 characters from the receipt with 6 from log position 33. Amounts go
            // through decimal.Parse with the current culture, so a non-numeric slice throws
            // FormatException and no record is built.
            return new RecebimentoTef
            {
                Id = id,
                Nsu = nsu,
                Tipo = opcao,
                Status = RecebimentoTefStatus.Gerado,
                Log = logEstendido,
                CupomCompleto = cupomCompleto,
                CupomEstendido = cupomEstendido,
                Cupom = Mid(cupomEstendido, 1, 4) + Mid(logEstendido, 33, 6),
                Valor = decimal.Parse(Mid(cupomEstendido, 47, 12)),
                ValorParcela = decimal.Parse(Mid(cupomEstendido, 117, 12)),
                Taxa = decimal.Parse(Mid(cupomEstendido, 129, 12)),
                Operadora = Mid(cupomEstendido, 248, 4),
                NumeroCartao = Mid(cupomEstendido, 62, 16),
                Rede = Mid(logEstendido, 75, 4),
                Parcela = ParseParcela(cupomEstendido),
                Data = ParseData(cupomEstendido)
            };
        }

        private static int ParseParcela(string cupomEstendido)
        {
            // Positions 105 and 106 hold the installment count, and zero or a negative count
            // becomes 1: "00" yields 1 and "03" yields 3.
            int parcelas = int.Parse(Mid(cupomEstendido, 105, 2));
            return parcelas <= 0 ? 1 : parcelas;
        }

        private static DateTime ParseData(string cupomEstendido)
        {
            // The 14 characters from position 14 hold a two-digit day, a two-digit month, a
            // four-digit year, then hours, minutes and seconds. Left(data, 2) followed by
            // Mid(data, 3, 2) shows that positions count from 1.
            string data = Mid(cupomEstendido, 14, 14);
            string dataStr = Left(data, 2) + "/"
                + Mid(data, 3, 2) + "/"
                + Mid(data, 5, 4);
            string horaStr = Mid(data, 9, 2) + ":"
                + Mid(data, 11, 2) + ":"
                + Mid(data, 13, 2);
            // The pt-BR culture reads the slash form as day/month/year whatever the machine's own
            // culture is.
            return DateTime.Parse($"{dataStr} {horaStr}", new CultureInfo("pt-BR"));
        }
    }
}
