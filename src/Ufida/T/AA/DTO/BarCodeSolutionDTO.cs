using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A bar code solution record: IInvBarCodeSolutionService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class BarCodeSolutionDTO : DTO
    {
    }
}
