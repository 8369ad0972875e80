using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inspect plan class record: IInspectPlanClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InspectPlanClassDTO : DTO
    {
    }
}
