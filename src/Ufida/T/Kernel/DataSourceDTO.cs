using System;

namespace Ufida.T.Kernel
{
    /// <summary>
    /// A data source (the database of an account) and its account.
    /// </summary>
    [Serializable]
    public class DataSourceDTO
    {
        public string AccountID { get; set; }

        public string DataCenterID { get; set; }
    }
}
