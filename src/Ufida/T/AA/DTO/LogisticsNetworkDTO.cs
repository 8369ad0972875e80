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
        /// <summary>
        /// The carrier (物流公司) the network belongs to.
        /// </summary>
        public string IdLogisticsCampany { get; set; }
    }
}
