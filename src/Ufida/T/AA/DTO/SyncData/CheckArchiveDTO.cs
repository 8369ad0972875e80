using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The check archive DTO that ISyncDataInitCheckService.ValidateUpgradePreCondition takes.
    /// </summary>
    [Serializable]
    public class CheckArchiveDTO
    {
    }
}
