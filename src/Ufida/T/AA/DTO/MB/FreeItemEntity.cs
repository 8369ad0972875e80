using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The free item entity that IMBAABusCommon.GetFreeItemsByInventoryID returns.
    /// </summary>
    [Serializable]
    public class FreeItemEntity
    {
    }
}
