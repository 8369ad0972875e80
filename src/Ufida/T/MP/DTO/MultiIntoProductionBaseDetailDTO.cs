using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The base of the multi-level production detail rows.
    /// </summary>
    [Serializable]
    public class MultiIntoProductionBaseDetailDTO : DTO
    {
    }
}
