using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// 单据模板服务
    /// </summary>
    public interface IVoucherService
    {
        /// <summary>
        /// 单据(或档案)名称的模板：表头控件和表体各表
        /// </summary>
        VoucherInfo getVoucherInfo(string voucherName);

        /// <summary>
        /// The voucher templates of the style (-1 for all) and module (empty for all).
        /// </summary>
        System.Collections.Generic.IList<VoucherInfo> getAllVoucher(int voucherStyle, string module);

        /// <summary>
        /// The table (detail grid) of the voucher's template.
        /// </summary>
        TableInfo GetTableInfo(string voucherName, string tableName);

        /// <summary>
        /// Shows or hides the system field of the voucher's template.
        /// </summary>
        void SetShowSysField(string voucherName, string fieldName, bool show);

        /// <summary>
        /// Whether the business (bussCode) keeps a column layout for each of its search plans.
        /// </summary>
        bool IsSupportMultiSearchPlan(string bussCode);

        /// <summary>
        /// The vouchers of the voucher tree whose header (level 0) or detail (level 1) can refer
        /// to the field.
        /// </summary>
        System.Collections.Generic.IList<VoucherInfo> getAllFromVoucherTree(string fieldName, int level);
    }
}
