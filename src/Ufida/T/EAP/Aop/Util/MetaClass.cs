using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// An object described by its named properties (a client-side entity).
    /// </summary>
    [Serializable]
    public class MetaClass
    {
        private readonly Dictionary<string, object> props = new Dictionary<string, object>();

        public bool ContainsProp(string name)
        {
            return props.ContainsKey(name);
        }

        public object GetPropValue(string name)
        {
            object value;
            return props.TryGetValue(name, out value) ? value : null;
        }

        public void SetPropValue(string name, object value)
        {
            props[name] = value;
        }

        public IEnumerable<string> PropNames
        {
            get { return props.Keys; }
        }
    }
}
