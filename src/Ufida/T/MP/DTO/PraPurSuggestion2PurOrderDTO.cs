using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A purchase suggestion as it is turned into a purchase order.
    /// </summary>
    [Serializable]
    public class PraPurSuggestion2PurOrderDTO : DTO
    {
    }
}
