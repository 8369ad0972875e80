using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The values the quick setting applies to many MRP suggestions at once.
    /// </summary>
    [Serializable]
    public class MrpMutiInputDTO : DTO
    {
    }
}
