using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An E code seting record: IECodeSetingService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class ECodeSetingDTO : DTO
    {
    }
}
