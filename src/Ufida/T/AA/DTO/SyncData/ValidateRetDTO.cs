using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The validate ret DTO that ISyncDataCommonService.CCValidateCanUpdate returns.
    /// </summary>
    [Serializable]
    public class ValidateRetDTO
    {
    }
}
