using System;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// 标记服务组件类及其实例的生存期
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ComponentAttribute : Attribute
    {
        public ComponentAttribute(LifetimeType lifetime)
        {
            Lifetime = lifetime;
        }

        public LifetimeType Lifetime { get; private set; }
    }
}
