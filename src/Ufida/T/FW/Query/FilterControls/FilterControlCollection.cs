using System.Collections.Generic;

namespace Ufida.T.FW.Query.FilterControls
{
    /// <summary>
    /// The conditions of a search form by field name; a field the form has not gives null.
    /// </summary>
    public class FilterControlCollection
    {
        private readonly Dictionary<string, FilterControl> controls = new Dictionary<string, FilterControl>();

        public FilterControl this[string fieldName]
        {
            get
            {
                FilterControl control;
                return controls.TryGetValue(fieldName, out control) ? control : null;
            }
        }

        public int Count
        {
            get { return controls.Count; }
        }

        public void Add(FilterControl control)
        {
            controls[control.FieldName] = control;
        }
    }
}
