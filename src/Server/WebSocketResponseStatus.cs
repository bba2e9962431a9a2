/*
 * Status strings for WebSocket responses. Undefined reuses the shared Util constant, so the two
 * values stay equal.
 */
namespace CardPaymentServiceApp.Server {
    public static class WebSocketResponseStatus {
        public const string Undefined = Util.Constants.Undefined;
        public const string Ok = "ok";
        public const string Error = "erro";
    }
}
