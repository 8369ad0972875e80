using System;
using Ufida.T.EAP.Aop.Annotation;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Tells the types the framework serves through its proxies.
    /// </summary>
    public sealed class AopFilter
    {
        private AopFilter()
        {
        }

        /// <summary>
        /// Whether the type is a service interface of the framework (it names its class with a
        /// Config attribute). A proxy made without an interface (getService()) has none yet: it
        /// serves whichever service its caller casts it to.
        /// </summary>
        public static bool IsAopClass(Type type)
        {
            return type == null || type.IsDefined(typeof(Config), true);
        }
    }
}
