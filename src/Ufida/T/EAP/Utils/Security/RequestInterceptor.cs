using System;
using System.Text;

namespace Ufida.T.EAP.Utils.Security
{
    /// <summary>
    /// Reads the parameters the pages' scripts encode so that request validation lets them
    /// through (conditions holding SQL and markup).
    /// </summary>
    public static class RequestInterceptor
    {
        /// <summary>
        /// The UTF-8 text of the Base64 parameter; an empty one stays empty.
        /// </summary>
        public static string Base64Decode(string value)
        {
            return string.IsNullOrEmpty(value) ? value : Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }
    }
}
