using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A kept MRP result with its material substitutions (IMRPResultHistoryService).
    /// </summary>
    [Serializable]
    public class MRPResultHistoryDTO : DTO
    {
    }
}
