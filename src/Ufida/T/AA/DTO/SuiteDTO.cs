using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A suite record: ISuiteService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class SuiteDTO : DTO
    {
    }
}
