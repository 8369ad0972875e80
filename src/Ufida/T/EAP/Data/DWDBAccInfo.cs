using System;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// An account of the data warehouse database, of a type.
    /// </summary>
    [Serializable]
    public class DWDBAccInfo
    {
        public string AccountType { get; set; }

        public string AccInfo { get; set; }
    }
}
