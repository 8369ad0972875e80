using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ufida.T.EAP.Aop.Utils
{
    /// <summary>
    /// Type names as the proxies print them, and joined lists.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// The full name of a type, generic arguments written out, e.g. "A.Foo`1[B.Bar]".
        /// </summary>
        public static string ToFullTypeString(this Type type)
        {
            if (!type.IsGenericType)
            {
                return type.FullName ?? type.Name;
            }
            StringBuilder name = new StringBuilder(type.Namespace).Append('.').Append(type.Name).Append('[');
            name.Append(string.Join(",", type.GetGenericArguments().Select(t => t.ToFullTypeString())));
            return name.Append(']').ToString();
        }

        /// <summary>
        /// The items from the start index on, each turned into text, joined with the separator.
        /// </summary>
        public static string Join<T>(this IEnumerable<T> items, string separator, int start, Func<T, string> toText)
        {
            return string.Join(separator, items.Skip(start).Select(toText));
        }
    }
}
