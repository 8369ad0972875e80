using System;

namespace Ufida.T.GL.DTO.ExchangeLossProfitTransform
{
    /// <summary>
    /// One trial-calculation line of the exchange gain/loss transfer.
    /// </summary>
    [Serializable]
    public class ExchangeLossProfitTrailInfoDTO
    {
    }
}
