using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A work center record: IWorkCenterService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class WorkCenterDTO : DTO
    {
    }
}
