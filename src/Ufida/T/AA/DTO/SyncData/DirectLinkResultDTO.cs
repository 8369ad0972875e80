using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The direct link result DTO that ISyncTplusDataService.CCDirectLinkSendParam returns.
    /// </summary>
    [Serializable]
    public class DirectLinkResultDTO
    {
    }
}
