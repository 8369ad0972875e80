using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Voucher.Interface
{
    /// <summary>
    /// 单据草稿服务: the drafts users saved of a voucher.
    /// </summary>
    public interface IVoucherDraftService
    {
        /// <summary>
        /// The drafts of the voucher (e.g. "LogisticsPieceWageSettleVoucher") that meet the
        /// condition, with the fields listed.
        /// </summary>
        UFTable FindDraftTable(string voucherName, string selectedFields, string whereOql);
    }
}
