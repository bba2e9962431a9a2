/*
 * Exception whose message fills the resource text with the AppSettings file path, read when the
 * exception is constructed.
 */
using CardPaymentServiceApp.Settings;

namespace CardPaymentServiceApp.Exceptions {
    public class ConfigFileNotFoundException: Exception {
        public ConfigFileNotFoundException() :
            base(String.Format(Resource.ConfigFileNotFound, AppSettings.FilePath)) { }
    }
}
