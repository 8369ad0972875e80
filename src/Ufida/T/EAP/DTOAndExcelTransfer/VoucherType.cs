namespace Ufida.T.EAP.DTOAndExcelTransfer
{
    /// <summary>
    /// The kind of data an import/export template holds; each is the DisposalType number of its
    /// templates (TypeTransfer.GetTypebyNum).
    /// </summary>
    public enum VoucherType
    {
        /// <summary>
        /// 正常: a record (archive), the kind a template is of unless it says another.
        /// </summary>
        dtNormal = 1,

        /// <summary>
        /// 业务单据
        /// </summary>
        dtVoucher = 2,

        /// <summary>
        /// 期初数据
        /// </summary>
        dtOriginal = 3,

        /// <summary>
        /// 枚举: the pages list the enumerations with DisposalType 4.
        /// </summary>
        dtEnum = 4,

        /// <summary>
        /// 物料清单, exported in batches when the account says so.
        /// </summary>
        BOM = 7,

        /// <summary>
        /// 组件, whose batches are combined into one workbook.
        /// </summary>
        Component = 8
    }
}
