using System;

namespace Ufida.T.GL.DTO.ExchangeLossProfitTransform
{
    /// <summary>
    /// The setting of the exchange gain/loss transfer (汇兑损益结转).
    /// </summary>
    [Serializable]
    public class ExchangeLossProfitTransformDTO
    {
    }
}
