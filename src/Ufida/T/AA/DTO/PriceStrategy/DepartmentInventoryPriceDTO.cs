using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A department inventory price record: IDepartmentPriceStrategyService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class DepartmentInventoryPriceDTO : DTO
    {
    }
}
