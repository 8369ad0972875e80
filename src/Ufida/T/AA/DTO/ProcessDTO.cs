using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A production process (operation) archive.
    /// </summary>
    [Serializable]
    public class ProcessDTO : DTO
    {
    }
}
