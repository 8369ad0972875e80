using System;

namespace Ufida.T.EAP.MiddlewareService
{
    /// <summary>
    /// The search CC sync log result that ISyncTplusDataService.GetCCDownSyncLogResult returns.
    /// </summary>
    [Serializable]
    public class SearchCCSyncLogResult
    {
    }
}
