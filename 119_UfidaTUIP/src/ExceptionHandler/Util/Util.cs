/*
 * Computes a "../" prefix from the current request URL.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Ufida.T.UIP.ExceptionHandler.Util
{
    internal class Util
    {
        internal static string GetRelationPath()
        {
            Regex reg = new Regex(@"^https?://[^/]+/(.*).aspx");
            string fullpath = HttpContext.Current.Request.Url.ToString();
            int length = reg.Match(fullpath).Groups[1].Value.Split(new char[] { '/' }).Length - 2;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                sb.Append("../");
            }
            return sb.ToString();
        }
    }
}
