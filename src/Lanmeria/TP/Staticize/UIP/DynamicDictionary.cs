using System.Collections.Generic;
using System.Dynamic;

namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// The model of a template: values by name, as members (model.Name) or by index
    /// (model["Name"]); a name never set reads as null.
    /// </summary>
    public class DynamicDictionary : DynamicObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            values.TryGetValue(binder.Name, out result);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            values[binder.Name] = value;
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            values.TryGetValue(indexes[0].ToString(), out result);
            return true;
        }

        public override bool TrySetIndex(SetIndexBinder binder, object[] indexes, object value)
        {
            values[indexes[0].ToString()] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return values.Keys;
        }
    }
}
