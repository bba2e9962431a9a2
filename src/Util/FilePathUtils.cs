/*
 * Builds paths from the application's base directory rather than from the current working
 * directory.
 */
namespace CardPaymentServiceApp.Util {
    public static class FilePathUtils {
        public static string GetApplicationDirectory() =>
            AppDomain.CurrentDomain.BaseDirectory;

        public static string GetFileInsideApplicationDirectory(string name) =>
            Path.Combine(GetApplicationDirectory(), name);
    }
}
