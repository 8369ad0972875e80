namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// The texts of the framework's messages by key; the default text is used, its {n} holes
    /// filled with the arguments.
    /// </summary>
    public sealed class ResManager
    {
        private ResManager()
        {
        }

        public static string LoadKDString(string key, string defaultText, ErrorSourceType source, params object[] args)
        {
            return args == null || args.Length == 0 ? defaultText : string.Format(defaultText, args);
        }

        public static string LoadKDString(string key, string defaultText)
        {
            return defaultText;
        }
    }
}
