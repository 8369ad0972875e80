/*
 * Removes tag-like text from strings: Replace only forwards to FilterHtml, which deletes every run
 * from a "<" up to the next ">".
 */
using System;
using System.Text.RegularExpressions;

namespace Ufida.T.EAP.ZalleLix.UI
{
    /// <summary>
    /// 描述：RequestSafe 的摘要说明。 
    /// </summary>
    public class HttpContentFilter
    {
        #region 过滤输入参数

        /// <summary>
        /// 过滤输入参数
        /// </summary>
        /// <param name="strData">输入源</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string Replace(string strData)
        {
            return FilterHtml(strData);
        }
        private static string StripAttributesHandler(Match m)
        {
            if (m.Groups["attribute"].Success)
            {
                return m.Value.Replace(m.Groups["attribute"].Value, "");
            }
            else
            {
                return m.Value;
            }
        }
        public static string FilterHtml(string content)
        {
            string regexstr = @"<[^>]*>";

            // "a<b>c</b>" becomes "ac", while "1 < 2" is left as is because no ">" follows it; a
            // null content makes Regex.Replace throw ArgumentNullException.
            return Regex.Replace(content, regexstr, string.Empty, RegexOptions.IgnoreCase);
        }
        #endregion
    }
}
