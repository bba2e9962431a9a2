/*
 * Three exceptions for authentication-token failures. The not-found and expired cases append the
 * token guid to a resource message, while the missing case uses the message alone.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class AuthTokenNotFoundException: Exception {
        public AuthTokenNotFoundException(string guid) :
            base(Resource.AuthTokenNotFound + guid) { }
    }
    public class AuthTokenExpiredException: Exception {
        public AuthTokenExpiredException(string guid) :
            base(Resource.AuthTokenExpired + guid) { }
    }
    public class AuthTokenMissingException: Exception {
        public AuthTokenMissingException() :
            base(Resource.AuthTokenMissing) { }
    }
}
