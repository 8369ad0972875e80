using System;
using Ufida.T.AA.DTO;

namespace Ufida.T.SCM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The base of the lines of the supply chain vouchers: the item, its quantity and unit, and
    /// the voucher the line was drawn from.
    /// </summary>
    [Serializable]
    public class SCMVoucherDetailBaseDTO : DTO
    {
        public InventoryDTO Inventory { get; set; }

        public string InventoryBarCode { get; set; }

        public decimal? Quantity { get; set; }

        public UnitDTO Unit { get; set; }

        /// <summary>
        /// 明细摘要
        /// </summary>
        public string DetailMemo { get; set; }

        /// <summary>
        /// The type of the voucher the line was drawn from; null when it has no source.
        /// </summary>
        public object IdsourceVoucherType { get; set; }
    }
}
