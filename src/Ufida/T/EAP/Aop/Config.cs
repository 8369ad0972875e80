using System;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// Names on a service interface the class that implements it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = true)]
    public class Config : Attribute
    {
        public Config(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; private set; }
    }
}
