using System.Collections.Generic;
using Ufida.T.WL.DTO;

namespace Ufida.T.WL.Interface
{
    /// <summary>
    /// 其他特殊工资结算单服务; its vouchers are LogisticsPieceWageSettleVoucherDTOs.
    /// </summary>
    public interface IOtherSpecialWageSettleVoucher
    {
        /// <summary>
        /// The vouchers (with the listed fields) that meet the condition.
        /// </summary>
        IList<LogisticsPieceWageSettleVoucherDTO> FindList(string selectFields, string condition);
    }
}
