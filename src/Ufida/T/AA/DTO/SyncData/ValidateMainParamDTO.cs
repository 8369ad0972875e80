using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The validate main param DTO that ISyncDataCommonService.CCValidateCanDelete takes.
    /// </summary>
    [Serializable]
    public class ValidateMainParamDTO
    {
    }
}
