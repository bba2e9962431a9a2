/*
 * Reads RecebimentoTef rows in two ways. A lookup by id throws RecebimentoTefNotFoundException
 * when nothing matches and otherwise returns the first match. A lookup by receipt number returns
 * an empty array when nothing matches.
 */
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Model;

namespace CardPaymentServiceApp.Service
{
    public class RecebimentoTefService : DatabaseService<RecebimentoTef>
    {
        public RecebimentoTef BuscarRecebimentoTef(int rdiTefId)
        {
            var queryRdi = db.RecebimentosTef.Where(rec => rec.Id == rdiTefId).ToList();
            if (queryRdi.Count == 0)
                throw new RecebimentoTefNotFoundException(rdiTefId);

            return queryRdi[0];
        }

        public RecebimentoTef[] BuscarRecebimentosTefPorNumeroCupom(string numeroCupom)
        {
            return db.RecebimentosTef
                .Where(rec => rec.Cupom == numeroCupom)
                .ToArray();
        }
    }
}
