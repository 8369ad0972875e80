using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The delete return result that IBaseInfoService.DeleteEcoExternalData returns.
    /// </summary>
    [Serializable]
    public class DeleteReturnResult
    {
    }
}
