using System;

namespace Ufida.T.RE.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A retail voucher, linked from the prepaid package voucher it settled.
    /// </summary>
    [Serializable]
    public class RetailDTO : DTO
    {
    }
}
