namespace Ufida.T.EAP.Utility
{
    using System.Security;

    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 转义为可放入XML的文本
        /// </summary>
        public static string ToXmlString(this string text)
        {
            return text == null ? string.Empty : SecurityElement.Escape(text);
        }

        /// <summary>
        /// 开关值是否开启（"1"或"true"）
        /// </summary>
        public static bool Tolead(this string text)
        {
            return text == "1" || string.Equals(text, "true", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
