using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A child (material) row of a bill of materials.
    /// </summary>
    [Serializable]
    public class BOMChildDTO : DTO
    {
    }
}
