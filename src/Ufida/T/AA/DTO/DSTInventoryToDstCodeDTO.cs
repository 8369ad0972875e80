using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A DST inventory to dst code record: IDSTInventoryToDstCode creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class DSTInventoryToDstCodeDTO : DTO
    {
    }
}
