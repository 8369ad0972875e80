using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The material preparation calculation voucher (IPraVoucherService).
    /// </summary>
    [Serializable]
    public class PraVoucherDTO : DTO
    {
    }
}
