using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The message of a step of an MRP or material preparation run.
    /// </summary>
    [Serializable]
    public class StepMessageDTO : DTO
    {
    }
}
