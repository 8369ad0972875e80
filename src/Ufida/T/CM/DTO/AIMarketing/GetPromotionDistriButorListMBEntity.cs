using System;

namespace Ufida.T.CM.DTO.AIMarketing
{
    /// <summary>
    /// The request parameters that IB2BAIMarketing.GetPromotionDistributorList takes.
    /// </summary>
    [Serializable]
    public class GetPromotionDistriButorListMBEntity
    {
    }
}
