using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A department price update params record: IDepartmentInventoryPriceUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class DepartmentPriceUpdateParamsDTO : DTO
    {
    }
}
