using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A marketing organ record: IMarketingOrganService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class MarketingOrganDTO : DTO
    {
        /// <summary>
        /// 是否总部
        /// </summary>
        public bool IsHeaderQuaters { get; set; }
    }
}
