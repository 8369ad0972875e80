using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// The purchase (进项) invoice counts and tax information of one product.
    /// </summary>
    [Serializable]
    public class GLAIVoucherPurchase
    {
    }
}
