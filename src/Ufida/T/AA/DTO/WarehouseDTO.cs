using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A warehouse record: IWarehouseService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class WarehouseDTO : DTO
    {
    }
}
