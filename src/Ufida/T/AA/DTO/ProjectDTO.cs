using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A project record: IProjectClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class ProjectDTO : DTO
    {
    }
}
