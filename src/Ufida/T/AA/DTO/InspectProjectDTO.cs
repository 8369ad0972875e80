using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inspect project record: IInspectProjectClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InspectProjectDTO : DTO
    {
    }
}
