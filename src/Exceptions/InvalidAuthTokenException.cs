/*
 * Exception that appends the rejected token guid to a resource message.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class InvalidAuthTokenException: Exception {
        public InvalidAuthTokenException(string guid) :
            base(Resource.InvalidAuthToken + guid) { }
    }
}
