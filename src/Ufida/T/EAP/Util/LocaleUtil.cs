namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// Texts of error codes in the user's language.
    /// </summary>
    public sealed class LocaleUtil
    {
        private LocaleUtil()
        {
        }

        /// <summary>
        /// The text of the code in the language, from the resources; the given text when none.
        /// </summary>
        public static string localString(string code, string text, string language)
        {
            if (string.IsNullOrEmpty(code))
            {
                return text;
            }
            string local = global::ResourceHelper.GetResourceValue("EAP", code);
            return string.IsNullOrEmpty(local) || local == code ? text : local;
        }
    }
}
