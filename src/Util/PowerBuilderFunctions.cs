namespace CardPaymentServiceApp.Util {
    public static class PowerBuilderFunctions {
        // Mid do PowerBuilder: início em 1, limitado ao fim do texto, "" além dele
        public static string Mid(string s, int start, int length) {
            if (start < 1 || start > s.Length || length <= 0) {
                return "";
            }
            // Mid("ABCDEF", 5, 4) gives "EF".
            return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
        }

        /// <summary>
        /// Left(s, 0) and Left("", n) give "".
        /// </summary>
        public static string Left(string s, int n) =>
            Mid(s, 1, n);
    }
}
