using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A process team record: IProcessTeamService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class ProcessTeamDTO : DTO
    {
    }
}
