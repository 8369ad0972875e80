using System;
using Ufida.T.AA.DTO;

namespace Ufida.T.LM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// One line of a logistics delivery: a source voucher, its waybill and carrier network.
    /// </summary>
    [Serializable]
    public class DeliveryDetailDTO : DTO
    {
        public string SourceVoucherCode { get; set; }

        public string TransDocNo { get; set; }

        public LogisticsNetworkDTO LogisticsNetwork { get; set; }
    }
}
