using System;

namespace Ufida.T.EAP.Aop.Annotation
{
    /// <summary>
    /// A service method whose calls run one at a time on the persist thread; Wait runs the call
    /// on the caller's thread instead.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class PersistAttribute : Attribute
    {
        public bool Wait { get; set; }
    }
}
