/*
 * Exception that appends the unmatched function name to a resource message.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class FunctionNotFoundException : Exception {
        public FunctionNotFoundException(string function) : 
            base(Resource.FunctionNotFound + function) { }
    }
}
