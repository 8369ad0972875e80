using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The partner class info entity that IMBAACustomer.GetPartnerClass returns.
    /// </summary>
    [Serializable]
    public class PartnerClassInfoEntity
    {
    }
}
