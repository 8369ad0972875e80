using System.Web;

namespace Ufida.T.EAP.Utils.Security
{
    /// <summary>
    /// 请求值的安全处理：写回页面（标记或脚本字符串）的请求值先经 HTML 编码，防止脚本注入。
    /// </summary>
    public static class HttpInterceptor
    {
        /// <summary>
        /// HTML 编码（&lt; &gt; &amp; " ' 均被编码）。
        /// </summary>
        public static string HtmlEncode(string value)
        {
            return HttpUtility.HtmlEncode(value);
        }
    }
}
