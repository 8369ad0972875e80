using System;

namespace Ufida.T.EAP.Aop.Annotation
{
    /// <summary>
    /// A service method that always runs synchronously on the caller's thread.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class NormalAttribute : Attribute
    {
    }
}
