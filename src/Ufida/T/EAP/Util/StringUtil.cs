namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// Text helpers of the framework.
    /// </summary>
    public sealed class StringUtil
    {
        private StringUtil()
        {
        }

        /// <summary>
        /// The value's text, or "" for null.
        /// </summary>
        public static string NotNull(object value)
        {
            return value == null ? "" : value.ToString();
        }

        public static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
