using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The inv bar code info that IInvBarCodeSolutionService.GetBarCodeInfos returns.
    /// </summary>
    [Serializable]
    public class InvBarCodeInfo
    {
    }
}
