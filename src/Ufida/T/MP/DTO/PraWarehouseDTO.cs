using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A warehouse material preparation counts.
    /// </summary>
    [Serializable]
    public class PraWarehouseDTO : DTO
    {
    }
}
