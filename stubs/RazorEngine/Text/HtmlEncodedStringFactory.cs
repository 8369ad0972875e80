// Replacement for RazorEngine (no registry serves it): values written HTML-encoded.
using System.Web;

namespace RazorEngine.Text
{
    public class HtmlEncodedStringFactory : IEncodedStringFactory
    {
        public string CreateEncodedString(object value)
        {
            return value == null ? string.Empty : HttpUtility.HtmlEncode(value.ToString());
        }
    }
}
