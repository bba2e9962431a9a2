// Resolvedor de fontes do PDFsharp para a compilação net48 (Mono): fora do Windows o PDFsharp não encontra fontes
// sozinho, então as famílias pedidas são atendidas pelas fontes DejaVu do Debian (fonts-dejavu-core);
// Courier e demais fontes monoespaçadas vão para a DejaVu Sans Mono.
using PdfSharp.Fonts;

namespace CardPaymentServiceApp
{
    public class DejaVuFontResolver : IFontResolver
    {
        private const string FontsFolder = "/usr/share/fonts/truetype/dejavu";

        public FontResolverInfo? ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string family = familyName.IndexOf("Courier", StringComparison.OrdinalIgnoreCase) >= 0
                || familyName.IndexOf("Mono", StringComparison.OrdinalIgnoreCase) >= 0
                || familyName.IndexOf("Consolas", StringComparison.OrdinalIgnoreCase) >= 0
                ? "DejaVuSansMono" : "DejaVuSans";
            string style = (bold ? "Bold" : "") + (italic ? "Oblique" : "");
            return new FontResolverInfo(style.Length == 0 ? family : $"{family}-{style}");
        }

        public byte[]? GetFont(string faceName) =>
            File.ReadAllBytes(Path.Combine(FontsFolder, faceName + ".ttf"));
    }
}
