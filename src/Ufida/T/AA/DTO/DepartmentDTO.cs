using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A department archive.
    /// </summary>
    [Serializable]
    public class DepartmentDTO : DTO
    {
    }
}
