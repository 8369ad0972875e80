using System;

namespace Ufida.T.GL.DTO.ExchangeLossProfitTransform
{
    /// <summary>
    /// One subject line of the exchange gain/loss transfer setting.
    /// </summary>
    [Serializable]
    public class ExchangeLossProfitTransformDetailDTO
    {
    }
}
