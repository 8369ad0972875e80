using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An unit group record: IUnitGroupService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class UnitGroupDTO : DTO
    {
    }
}
