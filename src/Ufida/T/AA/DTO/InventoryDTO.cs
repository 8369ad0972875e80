using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory (stock item) archive.
    /// </summary>
    [Serializable]
    public class InventoryDTO : DTO
    {
    }
}
