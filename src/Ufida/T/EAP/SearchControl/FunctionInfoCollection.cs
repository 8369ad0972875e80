using System.Collections.Generic;

namespace Ufida.T.EAP.SearchControl
{
    /// <summary>
    /// The query functions of a search form by name; a name not met yet gets a new function.
    /// </summary>
    public class FunctionInfoCollection
    {
        private readonly Dictionary<string, FunctionInfo> items = new Dictionary<string, FunctionInfo>();

        public FunctionInfo this[string name]
        {
            get
            {
                FunctionInfo info;
                if (!items.TryGetValue(name, out info))
                {
                    info = new FunctionInfo(name);
                    items.Add(name, info);
                }
                return info;
            }
        }
    }
}
