namespace NetJoin.Client.Utility
{
    /// <summary>
    /// apikey的帮助类
    /// </summary>
    public static class AppKeyHelper
    {
        /// <summary>
        /// apikey所标识的会话：会话以apikey为标识
        /// </summary>
        public static string GetSessionIdFromApiKey(string apiKey)
        {
            return apiKey ?? string.Empty;
        }
    }
}
