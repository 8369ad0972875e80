using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A computed voucher row of material preparation.
    /// </summary>
    [Serializable]
    public class PraComputeVoucherDTO : DTO
    {
    }
}
