using System;

namespace Ufida.T.EAP.Content.Bottom.Interface
{
    /// <summary>
    /// What the account bought of the products asked for.
    /// </summary>
    [Serializable]
    public class ProductBuyInfo
    {
        /// <summary>
        /// 1 when the payment service is bound.
        /// </summary>
        public int LanmeriaPay { get; set; }
    }
}
