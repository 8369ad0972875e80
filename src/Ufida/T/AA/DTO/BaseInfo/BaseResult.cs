using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The base result that IBaseInfoService.CreateBatchPartner returns.
    /// </summary>
    [Serializable]
    public class BaseResult
    {
    }
}
