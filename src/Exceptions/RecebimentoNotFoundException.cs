/*
 * Exception that formats a resource message with the serie first, then the sequence, then the item
 * sequence.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class RecebimentoNotFoundException : Exception {
        public RecebimentoNotFoundException(int mteSeq, int mteSerie, int rdiSeq) :
            base(String.Format(Resource.RecebimentoNotFound, mteSerie, mteSeq, rdiSeq)) { }
    }
}
