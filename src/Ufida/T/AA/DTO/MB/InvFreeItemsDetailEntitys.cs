using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The inv free items detail entitys that IMBAAInventory.GetInvFreeItemsDetails returns.
    /// </summary>
    [Serializable]
    public class InvFreeItemsDetailEntitys
    {
    }
}
