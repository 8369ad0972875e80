using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A price strategy.
    /// </summary>
    [Serializable]
    public class PriceStrategyDTO : DTO
    {
    }
}
