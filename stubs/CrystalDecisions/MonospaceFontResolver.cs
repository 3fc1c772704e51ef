// Part of the Crystal Reports stand-in: the font of the PDF exports. PDFsharp finds no fonts by
// itself off Windows, so every face it asks for is the system's DejaVu Sans Mono (Debian's
// fonts-dejavu-core, under /usr/share/fonts).
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal class MonospaceFontResolver : IFontResolver
    {
        public static readonly string FamilyName = "DejaVu Sans Mono";

        static MonospaceFontResolver()
        {
            GlobalFontSettings.FontResolver = new MonospaceFontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo(FamilyName);

        public byte[] GetFont(string faceName) =>
            File.ReadAllBytes(Directory.EnumerateFiles("/usr/share/fonts", "DejaVuSansMono.ttf", SearchOption.AllDirectories).First());
    }
}
