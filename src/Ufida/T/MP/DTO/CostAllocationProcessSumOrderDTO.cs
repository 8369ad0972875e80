using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The process summary voucher of order costing (ICostAllocationProcessSumOrder).
    /// </summary>
    [Serializable]
    public class CostAllocationProcessSumOrderDTO : DTO
    {
    }
}
