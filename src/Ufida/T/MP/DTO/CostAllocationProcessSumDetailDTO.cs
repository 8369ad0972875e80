using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A detail row of the process summary voucher.
    /// </summary>
    [Serializable]
    public class CostAllocationProcessSumDetailDTO : DTO
    {
    }
}
