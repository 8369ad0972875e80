using System.Collections.Generic;

namespace Ufida.T.EAP.SearchControl
{
    /// <summary>
    /// A query function of a search form's item, with the parameters the page hands it.
    /// </summary>
    public class FunctionInfo
    {
        public FunctionInfo(string name)
        {
            Name = name;
            Parameters = new Dictionary<string, object>();
        }

        public string Name { get; private set; }

        public Dictionary<string, object> Parameters { get; set; }
    }
}
