using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The validate delete ret DTO that ISyncDataCommonService.CCValidateCanDelete returns.
    /// </summary>
    [Serializable]
    public class ValidateDeleteRetDTO
    {
    }
}
