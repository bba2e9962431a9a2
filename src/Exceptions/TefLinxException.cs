/*
 * Exception whose message either prefixes free text with a resource string or is chosen from a
 * result code and the JSON request.
 */
using CardPaymentServiceApp.JsonModels;
using CardPaymentServiceApp.Util;
using System.Text.Json;

namespace CardPaymentServiceApp.Exceptions {
    public class TefLinxException: Exception {
        public TefLinxException(string msg) :
            base(Resource.TefLinxException + msg) { }

        public TefLinxException(JsonDocument json, int errorCode) :
            base(GetMessage(json, errorCode)) { }

        /// <summary>
        /// An unsupported transaction type reports the request's opcao value; if opcao is absent,
        /// the null appends nothing. Unauthorized and any other code append the numeric code, for
        /// example 11 or -2.
        /// </summary>
        private static string GetMessage(JsonDocument json, int errorCode) {
            string? opcao = json.GetStringOrNull("opcao");

            return errorCode switch {
                ResultCodes.UnsupportedTransactionType => Resource.TransactionTypeNotSupported + opcao,
                ResultCodes.Unauthorized => Resource.UnauthorizedTransaction + errorCode,
                _ => Resource.TefLinxGenericError + errorCode
            };
        }
    }
}
