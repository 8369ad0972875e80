using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An equipment record: IEquipmentService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class EquipmentDTO : DTO
    {
    }
}
