using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A fixed assets bar code solution record: IFixedAssetsBarCodeSolutionService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class FixedAssetsBarCodeSolutionDTO : DTO
    {
    }
}
