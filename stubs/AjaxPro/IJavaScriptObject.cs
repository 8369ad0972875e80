// The AjaxPro replacement (stubs/AjaxPro): one value of a JSON document as the browser sent it.
namespace AjaxPro
{
    public interface IJavaScriptObject
    {
        /// <summary>
        /// The value as JSON text: a string keeps its quotes ("\"abc\""), a number or a boolean is
        /// its literal ("12.5", "true").
        /// </summary>
        string Value { get; }
    }
}
