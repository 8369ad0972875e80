using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The MRP calculation voucher (IMrpVoucherService).
    /// </summary>
    [Serializable]
    public class MRPDTO : DTO
    {
    }
}
