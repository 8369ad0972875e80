using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The result of a material preparation run.
    /// </summary>
    [Serializable]
    public class PraResultDTO : DTO
    {
    }
}
