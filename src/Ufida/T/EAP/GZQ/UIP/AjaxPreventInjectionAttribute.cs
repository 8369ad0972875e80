using System;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// Marks an AjaxPro method whose arguments are to be guarded against script injection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AjaxPreventInjectionAttribute : Attribute
    {
        public AjaxPreventInjectionAttribute(bool prevent)
        {
            this.Prevent = prevent;
        }

        public bool Prevent { get; private set; }
    }
}
