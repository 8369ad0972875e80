using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The tax class relation DTO that IInventoryService.GetTaxClassRelationDTOById returns.
    /// </summary>
    [Serializable]
    public class TaxClassRelationDTO
    {
    }
}
