using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// A row of a UFDataTable: its values by column name (case ignored).
    /// </summary>
    [Serializable]
    public class UFDataRow : Dictionary<string, object>
    {
        public UFDataRow() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        protected UFDataRow(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
