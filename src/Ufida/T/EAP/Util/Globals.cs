using System;
using System.Linq;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// Comparisons and defaults of the framework.
    /// </summary>
    public sealed class Globals
    {
        private Globals()
        {
        }

        /// <summary>
        /// The value, or the default when it is null.
        /// </summary>
        public static string NVL(string value, string defaultValue)
        {
            return value ?? defaultValue;
        }

        /// <summary>
        /// Whether every property two entities both hold with a value has equal values.
        /// </summary>
        public static bool fieldEqualsWithoutNull(object a, object b)
        {
            MetaClass x = a as MetaClass;
            MetaClass y = b as MetaClass;
            if (x == null || y == null)
            {
                return object.Equals(a, b);
            }
            foreach (string name in x.PropNames)
            {
                object vx = x.GetPropValue(name);
                object vy = y.GetPropValue(name);
                if (vx != null && vy != null && !vx.Equals(vy))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool fieldEqualsWithoutNull(object[] a, object[] b)
        {
            return a.Length == b.Length && a.Zip(b, (x, y) => x == null || y == null || fieldEqualsWithoutNull(x, y)).All(e => e);
        }

        /// <summary>
        /// Whether two entities have the same primary key.
        /// </summary>
        public static bool isEqualPk(object a, object b)
        {
            MetaClass x = a as MetaClass;
            MetaClass y = b as MetaClass;
            return x != null && y != null && x.GetPropValue("PK") != null && x.GetPropValue("PK").Equals(y.GetPropValue("PK"));
        }
    }
}
