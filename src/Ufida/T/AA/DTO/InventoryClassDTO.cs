using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory class record: IInventoryClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryClassDTO : DTO
    {
    }
}
