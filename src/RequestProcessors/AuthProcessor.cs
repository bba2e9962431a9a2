/*
 * Issues a token by reading the optional "username" and "appguid" fields and passing them,
 * possibly null, to the service. It returns the token as a success response and, unlike the other
 * processors, never checks an existing token.
 */
using System.Text.Json;
using CardPaymentServiceApp.JsonModels;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Service;

namespace CardPaymentServiceApp.RequestProcessors;

public class AuthProcessor : RequestProcessorBase, IRequestProcessor
{
    public const string ProcessorId = "Auth";
    private readonly AuthService service = new();

    public WebSocketResponse ProcessRequest(JsonDocument json)
    {
        var username = json.GetStringOrNull("username");
        var appguid = json.GetStringOrNull("appguid");
        var token = service.GenerateToken(username, appguid);
        return WebSocketResponse.Ok(token);
    }
}
