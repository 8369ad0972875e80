using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An MRP suggestion row, released into production or outsourcing orders (IMrpSuggestVoucherService).
    /// </summary>
    [Serializable]
    public class MRPSuggestionDTO : DTO
    {
    }
}
