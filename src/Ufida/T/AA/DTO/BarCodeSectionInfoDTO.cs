using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The bar code section info DTO that IInvBarCodeSolutionService.CheckInformations takes.
    /// </summary>
    [Serializable]
    public class BarCodeSectionInfoDTO
    {
    }
}
