/*
 * Exception for a missing TEF receipt, built from nothing, a numeric id or a coupon number.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class RecebimentoTefNotFoundException : Exception {
        public RecebimentoTefNotFoundException() :
            base(Resource.RecebimentoTefNotFound) { }

        public RecebimentoTefNotFoundException(int id) :
            base(String.Format(Resource.RecebimentoTefNotFound, id)) { }
        /// <summary>
        /// Both the id and coupon overloads use the same resource text, so its placeholder takes
        /// either an int or a string.
        /// </summary>
        public RecebimentoTefNotFoundException(string numeroCupom) :
            base(String.Format(Resource.RecebimentoTefNotFound, numeroCupom)) { }
    }
}
