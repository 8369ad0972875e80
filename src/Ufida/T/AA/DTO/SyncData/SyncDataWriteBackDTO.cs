using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The sync data write back DTO that ISyncDataCommonService.UpdateBackRowAuth takes.
    /// </summary>
    [Serializable]
    public class SyncDataWriteBackDTO
    {
    }
}
