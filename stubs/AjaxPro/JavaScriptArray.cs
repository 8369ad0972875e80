// The AjaxPro replacement (stubs/AjaxPro): a JSON array; its items are null for JSON null.
using System.Collections.Generic;
using System.Linq;

namespace AjaxPro
{
    public class JavaScriptArray : List<IJavaScriptObject>, IJavaScriptObject
    {
        public string Value
        {
            get { return "[" + string.Join(",", this.Select(item => item == null ? "null" : item.Value)) + "]"; }
        }

        /// <summary>
        /// The JSON text, as the methods that take a posted value as object read it.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
