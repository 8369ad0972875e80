// The AjaxPro replacement (stubs/AjaxPro): the client-side name under which a class's
// [AjaxMethod]s are published.
using System;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AjaxNamespaceAttribute : Attribute
    {
        private string clientNamespace;

        public AjaxNamespaceAttribute(string clientNamespace)
        {
            this.clientNamespace = clientNamespace;
        }

        public string ClientNamespace
        {
            get { return clientNamespace; }
        }
    }
}
