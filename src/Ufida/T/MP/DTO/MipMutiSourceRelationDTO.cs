using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A source relation of a multi-level production row to the order it generates.
    /// </summary>
    [Serializable]
    public class MipMutiSourceRelationDTO : DTO
    {
    }
}
