namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// StaticizeUtility's URL helpers in the form StaticizeRunner calls them (url.FixUrl()).
    /// </summary>
    public static class StaticizeUrlExtensions
    {
        public static string FixUrl(this string url)
        {
            return StaticizeUtility.FixUrl(url);
        }

        public static string GetUrlVersionNo(this string url)
        {
            return StaticizeUtility.GetUrlVersionNo(url);
        }

        public static string GetFileExtension(this string url)
        {
            return StaticizeUtility.GetFileExtension(url);
        }

        public static bool IsDynamicPageUrl(this string url)
        {
            return StaticizeUtility.IsDynamicPageUrl(url);
        }

        public static bool IsCssUrl(this string url)
        {
            return StaticizeUtility.IsCssUrl(url);
        }

        public static bool IsJavaScriptUrl(this string url)
        {
            return StaticizeUtility.IsJavaScriptUrl(url);
        }

        public static string MD5(this string content)
        {
            return StaticizeUtility.MD5(content);
        }
    }
}
