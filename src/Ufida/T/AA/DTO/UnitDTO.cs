using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A unit of measure archive.
    /// </summary>
    [Serializable]
    public class UnitDTO : DTO
    {
    }
}
