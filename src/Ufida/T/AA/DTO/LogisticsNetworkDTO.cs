using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A logistics network record: ILogisticsNetworkService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class LogisticsNetworkDTO : DTO
    {
    }
}
