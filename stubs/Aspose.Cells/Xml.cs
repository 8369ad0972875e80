// Part of the Aspose.Cells replacement: writes the XML parts of the .xlsx package.
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace Aspose.Cells
{
    internal static class Xml
    {
        public static void Write(ZipArchive package, string part, string xml)
        {
            using (StreamWriter writer = new StreamWriter(package.CreateEntry(part).Open(), new UTF8Encoding(false)))
            {
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                writer.Write(xml);
            }
        }

        public static string Escape(string text)
        {
            return SecurityElement.Escape(text ?? string.Empty);
        }
    }
}
