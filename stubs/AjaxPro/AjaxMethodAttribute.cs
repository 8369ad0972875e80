// The AjaxPro replacement (stubs/AjaxPro): marks a method that the browser may call through the
// AjaxPro handler.
using System;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class AjaxMethodAttribute : Attribute
    {
        private HttpSessionStateRequirement requireSessionState = HttpSessionStateRequirement.ReadWrite;

        public AjaxMethodAttribute()
        {
        }

        public AjaxMethodAttribute(HttpSessionStateRequirement requireSessionState)
        {
            this.requireSessionState = requireSessionState;
        }

        /// <summary>
        /// The ASP.NET session the method needs; without one named, the call runs with it, to read and
        /// write (the pages name None where a method does without it).
        /// </summary>
        public HttpSessionStateRequirement RequireSessionState
        {
            get { return requireSessionState; }
        }
    }
}
