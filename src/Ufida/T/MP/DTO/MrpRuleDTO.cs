using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The rule a user releases MRP suggestions by, per voucher type.
    /// </summary>
    [Serializable]
    public class MrpRuleDTO : DTO
    {
    }
}
