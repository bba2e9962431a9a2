/*
 * Walks an exception and its InnerException chain lazily, outermost first, and joins their
 * messages with a blank line between each pair.
 */
namespace CardPaymentServiceApp.Exceptions {
    public static class ExceptionExtensions {
        /// <summary>
        /// Called on a null exception, this yields an empty sequence.
        /// </summary>
        public static IEnumerable<Exception> GetExceptionChain(this Exception ex) {
            while(ex != null) {
                yield return ex;
                ex = ex.InnerException;
            }
        }
        public static IEnumerable<string> GetExceptionChainMessages(this Exception ex) =>
            ex.GetExceptionChain().Select(e => e.Message);
        public static string GetFormattedExceptionChainMessage(this Exception ex) =>
            string.Join(Environment.NewLine + Environment.NewLine, ex.GetExceptionChainMessages());
    }
}
