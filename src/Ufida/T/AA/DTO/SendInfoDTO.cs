using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The send info DTO that ILogisticsNetworkService.AddLogisticsSendInfo takes.
    /// </summary>
    [Serializable]
    public class SendInfoDTO
    {
    }
}
