// The AjaxPro replacement (stubs/AjaxPro): marks a method that the browser may call through the
// AjaxPro handler.
using System;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class AjaxMethodAttribute : Attribute
    {
    }
}
