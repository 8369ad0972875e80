using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Named values of a message.
    /// </summary>
    [Serializable]
    public class DataMap : Dictionary<string, object>
    {
        public DataMap()
        {
        }

        protected DataMap(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public void put(string name, object value)
        {
            this[name] = value;
        }

        /// <summary>
        /// A copy of the map.
        /// </summary>
        public static DataMap toDataMap(DataMap map)
        {
            DataMap copy = new DataMap();
            foreach (KeyValuePair<string, object> entry in map)
            {
                copy[entry.Key] = entry.Value;
            }
            return copy;
        }
    }
}
