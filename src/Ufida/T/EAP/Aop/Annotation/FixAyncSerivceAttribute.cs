using System;

namespace Ufida.T.EAP.Aop.Annotation
{
    /// <summary>
    /// A service method called asynchronously through the fixed service registered under the key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class FixAyncSerivceAttribute : Attribute
    {
        public FixAyncSerivceAttribute(string serviceKey)
        {
            ServiceKey = serviceKey;
        }

        public string ServiceKey { get; private set; }
    }
}
