using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The partner inventory DTO that IPartnerInventoryService.FindByPartnerInventoryID returns.
    /// </summary>
    [Serializable]
    public class PartnerInventoryDTO
    {
    }
}
