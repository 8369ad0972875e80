using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A detail row of the direct material summary voucher.
    /// </summary>
    [Serializable]
    public class CostAllocationDirectMaterialSumDetailDTO : DTO
    {
    }
}
