using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return warehouse info that IMBAAWarehouse.GetWarehouseByParam returns.
    /// </summary>
    [Serializable]
    public class ReturnWarehouseInfo
    {
    }
}
