using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The split of a multi-level production detail row.
    /// </summary>
    [Serializable]
    public class MipSplitDTO : DTO
    {
    }
}
