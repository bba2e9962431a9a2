/*
 * Looks up and updates Recebimento rows keyed by MteSerie, MteSeq and RdiSeq.
 * AtualizarRecebimentos uses BuscarRecebimentos for each sequence and links every row found to a
 * card transaction record. It stages each change with Update and persists them all with one Commit
 * at the end.
 */
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Model;

namespace CardPaymentServiceApp.Service
{
    public class RecebimentoService : DatabaseService<Recebimento>
    {
        public List<Recebimento> BuscarRecebimentos(int mteSerie, int mteSeq, int rdiSeq)
        {
            var queryRecebimentos =
                db.Recebimentos.Where(rec => rec.MteSerie == mteSerie && rec.MteSeq == mteSeq && rec.RdiSeq == rdiSeq)
                .ToList();

            // No match is an error, not an empty list, so callers catch
            // RecebimentoNotFoundException to handle the missing case.
            if (queryRecebimentos.Count == 0)
                throw new RecebimentoNotFoundException(mteSeq, mteSerie, rdiSeq);

            return queryRecebimentos;
        }

        public void AtualizarRecebimentos(RecebimentoTef rdiTef, int? mteSeq, int? mteSerie, int[] rdiSeqArray)
        {
            ArgumentNullException.ThrowIfNull(rdiTef, nameof(rdiTef));
            // The nullable ints are checked here so that the .Value reads in the loop cannot
            // throw.
            ArgumentNullException.ThrowIfNull(mteSeq, nameof(mteSeq));
            ArgumentNullException.ThrowIfNull(mteSerie, nameof(mteSerie));
            ArgumentNullException.ThrowIfNull(rdiSeqArray, nameof(rdiSeqArray));

            // If any sequence matches no rows, the exception escapes before Commit is reached.
            foreach (int rdiSeq in rdiSeqArray)
            {
                var rdis = BuscarRecebimentos(mteSerie.Value, mteSeq.Value, rdiSeq);

                foreach (Recebimento rdi in rdis)
                {
                    rdi.FormaPagamento = 'R';
                    rdi.LoteCartaoNSU = rdiTef.Nsu;
                    rdi.NumeroCartao = rdiTef.NumeroCartao;
                    rdi.RecebimentoTEFId = rdiTef.Id;
                    Update(rdi);
                }
            }

            Commit();
        }
    }
}
