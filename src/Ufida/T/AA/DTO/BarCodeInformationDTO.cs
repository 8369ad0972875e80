using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The bar code information DTO that IInvBarCodeSolutionService.GetInformationByID returns.
    /// </summary>
    [Serializable]
    public class BarCodeInformationDTO
    {
    }
}
