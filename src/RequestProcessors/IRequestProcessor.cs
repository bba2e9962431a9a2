/*
 * Contract for handlers that turn a parsed JSON request into a WebSocketResponse.
 */
using CardPaymentServiceApp.Server;
using System.Text.Json;

namespace CardPaymentServiceApp.RequestProcessors {
    public interface IRequestProcessor {
        WebSocketResponse ProcessRequest(JsonDocument json);
    }
}
