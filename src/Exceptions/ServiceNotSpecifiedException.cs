/*
 * Exception carrying the fixed ServiceNotSpecified resource message.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class ServiceNotSpecifiedException: Exception {
        public ServiceNotSpecifiedException():
            base(Resource.ServiceNotSpecified) { }
    }
}
