using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory free item class record: IInventoryFreeItemClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryFreeItemClassDTO : DTO
    {
    }
}
