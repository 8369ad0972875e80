using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A work center class record: IWorkCenterClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class WorkCenterClassDTO : DTO
    {
    }
}
