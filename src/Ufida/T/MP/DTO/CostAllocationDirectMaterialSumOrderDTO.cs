using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The direct material summary voucher of order costing (ICostAllocationDirectMaterialSumOrder).
    /// </summary>
    [Serializable]
    public class CostAllocationDirectMaterialSumOrderDTO : DTO
    {
    }
}
