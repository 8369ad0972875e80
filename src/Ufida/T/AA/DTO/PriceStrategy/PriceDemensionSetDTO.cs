using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A price demension set record: IPriceDimensionSet creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class PriceDemensionSetDTO : DTO
    {
    }
}
