using System.Text;
using System.Web;

namespace Lanmeria.TP.EAP
{
    /// <summary>
    /// Encodings of values put into links.
    /// </summary>
    public static class TranslateJson
    {
        /// <summary>
        /// The text URL-encoded as UTF-8.
        /// </summary>
        public static string EncodeUtf8(string text)
        {
            return HttpUtility.UrlEncode(text ?? string.Empty, Encoding.UTF8);
        }
    }
}
