// The AjaxPro replacement (stubs/AjaxPro): the ASP.NET session an [AjaxMethod] needs while it
// runs; the handler takes the session for it accordingly.
namespace AjaxPro
{
    public enum HttpSessionStateRequirement
    {
        None,
        ReadOnly,
        ReadWrite
    }
}
