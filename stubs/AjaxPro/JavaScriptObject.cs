// The AjaxPro replacement (stubs/AjaxPro): a JSON object, its members by name. A member that
// holds JSON null is present with a null value.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace AjaxPro
{
    public class JavaScriptObject : IJavaScriptObject
    {
        private readonly Dictionary<string, IJavaScriptObject> members = new Dictionary<string, IJavaScriptObject>();

        public IJavaScriptObject this[string key]
        {
            get
            {
                IJavaScriptObject value;
                members.TryGetValue(key, out value);
                return value;
            }
            set { members[key] = value; }
        }

        public string[] Keys
        {
            get { return members.Keys.ToArray(); }
        }

        public bool Contains(string key)
        {
            return members.ContainsKey(key);
        }

        public string Value
        {
            get
            {
                return "{" + string.Join(",", members.Select(m => JsonConvert.ToString(m.Key) + ":" + (m.Value == null ? "null" : m.Value.Value))) + "}";
            }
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
