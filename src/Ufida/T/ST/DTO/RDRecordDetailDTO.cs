using System;
using Ufida.T.SCM.DTO;

namespace Ufida.T.ST.DTO
{
    /// <summary>
    /// One line of a receive or dispatch record (出入库单), priced at the sale price.
    /// </summary>
    [Serializable]
    public class RDRecordDetailDTO : SCMVoucherDetailBaseDTO
    {
        /// <summary>
        /// 原币售价, 原币含税售价, 原币售价金额, 原币含税售价金额
        /// </summary>
        public decimal? OrigSalePrice { get; set; }

        public decimal? OrigTaxSalePrice { get; set; }

        public decimal? OrigSaleAmount { get; set; }

        public decimal? OrigTaxSaleAmount { get; set; }
    }
}
