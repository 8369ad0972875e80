using System;

namespace Ufida.T.CM.DTO.AIMarketing
{
    /// <summary>
    /// The request parameters that IB2BAIMarketing.GetPromotionList takes.
    /// </summary>
    [Serializable]
    public class GetPromotionListMBEntity
    {
    }
}
