using System;

namespace Ufida.T.GL.DTO.ExchangeLossProfitTransform
{
    /// <summary>
    /// A currency of the exchange gain/loss transfer, with its rate at the transfer date.
    /// </summary>
    [Serializable]
    public class TransformCurrencyDTO
    {
    }
}
