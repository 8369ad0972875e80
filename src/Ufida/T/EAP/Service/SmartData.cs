using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The data of a broadcast: named items and the maps added to it.
    /// </summary>
    [Serializable]
    public class SmartData
    {
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();
        private readonly List<DataMap> maps = new List<DataMap>();

        public Dictionary<string, object> dataItems
        {
            get { return items; }
        }

        public IList<DataMap> Maps
        {
            get { return maps; }
        }

        public void add(DataMap map)
        {
            maps.Add(map);
        }
    }
}
