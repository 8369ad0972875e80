using System;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Reflection constants of the proxies.
    /// </summary>
    public sealed class ReflectUtil
    {
        public static readonly Type VOID_TYPE = typeof(void);

        private ReflectUtil()
        {
        }
    }
}
