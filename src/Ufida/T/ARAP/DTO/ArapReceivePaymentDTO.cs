using System;

namespace Ufida.T.ARAP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A receipt voucher, linked from the prepaid package voucher it received.
    /// </summary>
    [Serializable]
    public class ArapReceivePaymentDTO : DTO
    {
    }
}
