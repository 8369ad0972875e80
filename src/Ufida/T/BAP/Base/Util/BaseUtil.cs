using System;
using System.Text;

namespace Ufida.T.BAP.Base.Util
{
    /// <summary>
    /// Helpers of the pages' parameters.
    /// </summary>
    public static class BaseUtil
    {
        /// <summary>
        /// The text of a parameter the client sends Base64-encoded (in the encoding given, UTF-8
        /// if none); a parameter that is not Base64 (as older callers send it) is the text itself.
        /// </summary>
        public static string NewBase64Decode(string para, Encoding encoding = null)
        {
            if (string.IsNullOrEmpty(para))
            {
                return para;
            }
            try
            {
                return (encoding ?? Encoding.UTF8).GetString(Convert.FromBase64String(para));
            }
            catch (FormatException)
            {
                return para;
            }
        }
    }
}
