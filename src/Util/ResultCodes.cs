/*
 * Shared sentinel values: a string that marks something as undefined, and integer result codes
 * where 0 means success.
 */
namespace CardPaymentServiceApp.Util {
    public static class Constants {
        public const string Undefined = "indefinido";
    }

    public static class ResultCodes {
        /// <summary>
        /// int.MinValue marks a code that has not been set, and it cannot collide with -2, -1, 0 or
        /// 11.
        /// </summary>
        public const int Undefined = int.MinValue;
        public const int Error = -2;
        public const int UnsupportedTransactionType = -1;
        public const int Ok = 0;
        public const int Unauthorized = 11;
    }
}
