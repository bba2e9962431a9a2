/*
 * Exception carrying the fixed resource message for an invalid WebSocket port.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class InvalidWebSocketPortException: Exception {
        public InvalidWebSocketPortException() :
            base(Resource.InvalidPort) { }
    }
}
