/*
 * Holds the helpers shared by every processor. They pull required fields out of the request JSON
 * and check the auth token. Each getter throws with the JSON key as the parameter name, so the
 * error text the server sends back names the missing field.
 */
using System.Text.Json;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.JsonModels;
using CardPaymentServiceApp.Service;

namespace CardPaymentServiceApp.RequestProcessors;

public class RequestProcessorBase
{
    /// <summary>
    /// Each processor instance builds its own AuthService, used only by ValidateAuthToken.
    /// </summary>
    private readonly AuthService auth = new();

    protected RequestProcessorBase()
    {
    }

    protected static string GetFunction(JsonDocument json)
    {
        var value = json.GetStringOrNull("function");
        // Null, empty and whitespace values all throw ArgumentException. Other values pass through
        // exactly as sent, with their original case.
        ArgumentException.ThrowIfNullOrWhiteSpace(value, "function");
        return value;
    }

    protected static int GetRdiSeq(JsonDocument json)
    {
        int? id = json.GetIntOrNull("rdiSeq");
        // A missing key or a non-integer value throws ArgumentNullException; otherwise the cast
        // gives the plain int.
        ArgumentNullException.ThrowIfNull(id, "rdiSeq");
        return (int)id;
    }

    protected static int[] GetRdiSeqArray(JsonDocument json)
    {
        int[]? arr = json.GetIntArrayOrNull("rdiSeqList");
        ArgumentNullException.ThrowIfNull(arr, "rdiSeqList");
        return arr;
    }

    protected static int GetMteSeq(JsonDocument json)
    {
        int? id = json.GetIntOrNull("mteSeq");
        ArgumentNullException.ThrowIfNull(id, "mteSeq");
        return (int)id;
    }

    protected static int GetMteSerie(JsonDocument json)
    {
        int? id = json.GetIntOrNull("mteSerie");
        ArgumentNullException.ThrowIfNull(id, "mteSerie");
        return (int)id;
    }

    protected void ValidateAuthToken(JsonDocument json)
    {
        // An absent token raises its own exception type. A present but invalid token is left to
        // AuthService.ValidateToken to reject.
        string token = json.GetStringOrNull("token") ?? throw new AuthTokenMissingException();
        auth.ValidateToken(token);
    }
}
