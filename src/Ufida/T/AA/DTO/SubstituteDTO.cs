using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A substitute record: ISubstituteService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class SubstituteDTO : DTO
    {
    }
}
