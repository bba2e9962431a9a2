/*
 * Exception that appends the unauthorized application's guid to a resource message.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class UnauthorizedAppException: Exception {
        public UnauthorizedAppException(string guid) :
            base(Resource.UnauthorizedApp + guid) { }
    }
}
