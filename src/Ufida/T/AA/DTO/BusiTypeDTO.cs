using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A business type archive.
    /// </summary>
    [Serializable]
    public class BusiTypeDTO : DTO
    {
    }
}
