using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return inv total stock num info that IMBAAInventory.GetInvTotalStockNumInfo returns.
    /// </summary>
    [Serializable]
    public class ReturnInvTotalStockNumInfo
    {
    }
}
