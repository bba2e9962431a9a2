/*
 * Makes Windows start the program at the current user's logon through the Run key; the path is
 * quoted so spaces survive, and repeated calls overwrite the value.
 */
using Microsoft.Win32;

namespace CardPaymentServiceApp.Util {
    public static class StartupManager {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string AppName = "CardPaymentServiceApp";

        public static void AddApplicationToStartup() {
            using RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey);
            key.SetValue(AppName, $"\"{Application.ExecutablePath}\"");
        }
    }
}
