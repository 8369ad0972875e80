using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return inventory info that IMBAAInventory.GetInventoryInfo returns.
    /// </summary>
    [Serializable]
    public class ReturnInventoryInfo
    {
    }
}
