using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The rule a user runs multi-level production by.
    /// </summary>
    [Serializable]
    public class MipRuleDTO : DTO
    {
    }
}
