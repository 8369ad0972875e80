using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The multi-level production voucher (IMipVoucherService).
    /// </summary>
    [Serializable]
    public class MultiIntoProductionBaseDTO : DTO
    {
    }
}
