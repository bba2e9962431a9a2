/*
 * Wraps a status string and a result payload and turns both into JSON through ToString. Instances
 * come only from the static Ok and Error factories, because both constructors are private.
 */
using System.Text.Encodings.Web;
using System.Text.Json;

namespace CardPaymentServiceApp.Server
{
    public class WebSocketResponse
    {
        private static readonly JsonSerializerOptions jsonOptions = new()
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };

        public string? Status { get; set; }
        public object? Result { get; set; }

        public static WebSocketResponse Ok(object result)
        {
            return new WebSocketResponse(WebSocketResponseStatus.Ok, result);
        }

        public static WebSocketResponse Error(string msg)
        {
            return new WebSocketResponse(WebSocketResponseStatus.Error, msg);
        }

        /// <summary>
        /// Overload resolution picks the more specific string[] constructor, so Result serializes
        /// as a JSON array of messages.
        /// </summary>
        public static WebSocketResponse Error(string[] msgs)
        {
            return new WebSocketResponse(WebSocketResponseStatus.Error, msgs);
        }

        public override string ToString()
        {
            return JsonSerializer.Serialize(this, jsonOptions);
        }

        private WebSocketResponse(string status, object? result)
        {
            Status = status;
            Result = result;
        }

        private WebSocketResponse(string status, string[] msgs)
        {
            Status = status;
            Result = msgs;
        }
    }
}
