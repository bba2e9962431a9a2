// Substituto, só na compilação net48 (Mono), do que o SDK do .NET 8 gera ou oferece para o WinForms:
// ApplicationConfiguration.Initialize() e Application.SetHighDpiMode(HighDpiMode). No início desta compilação
// também registra o resolvedor de fontes do PDFsharp (DejaVuFontResolver), que fora do Windows não acha fontes sozinho.
using PdfSharp.Fonts;

namespace CardPaymentServiceApp
{
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }
    }
}

namespace System.Windows.Forms
{
    public enum HighDpiMode
    {
        DpiUnaware
    }

    public static class HighDpiApplicationExtensions
    {
        extension(Application)
        {
            // O Mono não tem modos de DPI: a aplicação já é executada sem escala
            public static bool SetHighDpiMode(HighDpiMode highDpiMode) => highDpiMode == HighDpiMode.DpiUnaware;
        }
    }
}
