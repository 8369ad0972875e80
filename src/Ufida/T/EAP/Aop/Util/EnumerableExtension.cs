namespace Ufida.T.EAP.Aop.Util
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 集合扩展
    /// </summary>
    public static class EnumerableExtension
    {
        /// <summary>
        /// 把各项的文本用分隔符连起来
        /// </summary>
        public static string ConcatString<T>(this IEnumerable<T> items, string separator, Func<T, string> text)
        {
            return string.Join(separator, items.Select(text));
        }
    }
}
