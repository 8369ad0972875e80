using System.IO;
using System.Text;
using Ufida.T.EAP.Utility;

namespace Ufida.T.EAP.DataStruct
{
    /// <summary>
    /// gzip压缩到文件
    /// </summary>
    public static class GZipCompressor
    {
        /// <summary>
        /// Writes the text (UTF-8) gzip-compressed to the file.
        /// </summary>
        public static void GZipCompress(string content, string file)
        {
            File.WriteAllBytes(file, GzipHelper.GZipCompress(Encoding.UTF8.GetBytes(content)));
        }
    }
}
