using System;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// A table of rows that a service returns (template title lists, query results).
    /// </summary>
    [Serializable]
    public class UFDataTable : System.Collections.Generic.List<UFDataRow>
    {
    }
}
