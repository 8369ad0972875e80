using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory process record: IInventoryProcessService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryProcessDTO : DTO
    {
    }
}
