using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The material preparation option.
    /// </summary>
    [Serializable]
    public class PraOptionDTO : DTO
    {
    }
}
