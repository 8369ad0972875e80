using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The values the quick setting applies to many multi-level production rows at once.
    /// </summary>
    [Serializable]
    public class MipMutiInputDTO : DTO
    {
    }
}
