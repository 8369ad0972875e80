using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A purchase suggestion of material preparation.
    /// </summary>
    [Serializable]
    public class PraPurchaseSuggestionDTO : DTO
    {
    }
}
