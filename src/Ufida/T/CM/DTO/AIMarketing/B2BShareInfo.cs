using System;

namespace Ufida.T.CM.DTO.AIMarketing
{
    /// <summary>
    /// An inventory's available quantity for a partner, as IB2BAIMarketing.GetPartnerInventorys returns it by inventory code.
    /// </summary>
    [Serializable]
    public class B2BShareInfo
    {
    }
}
