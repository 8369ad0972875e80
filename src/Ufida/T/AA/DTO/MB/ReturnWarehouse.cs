using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return warehouse that IMBAAWarehouse.GetWarehouse returns.
    /// </summary>
    [Serializable]
    public class ReturnWarehouse
    {
    }
}
