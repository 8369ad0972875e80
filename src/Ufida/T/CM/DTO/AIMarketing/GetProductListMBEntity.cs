using System;

namespace Ufida.T.CM.DTO.AIMarketing
{
    /// <summary>
    /// The request parameters that IB2BAIMarketing.GetProductList takes; parameters left out mean all.
    /// </summary>
    [Serializable]
    public class GetProductListMBEntity
    {
    }
}
