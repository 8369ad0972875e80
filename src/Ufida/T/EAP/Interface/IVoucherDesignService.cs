using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// 单据设计服务: the stored layout of the voucher templates as the designer changes it.
    /// </summary>
    public interface IVoucherDesignService
    {
        /// <summary>
        /// The free item of the name (e.g. "freeitem0").
        /// </summary>
        FreeItemInfo GetFreeItemInfoByName(string name);

        /// <summary>
        /// Stores one field of the voucher template (by its ID), of a table of it, or of a table's
        /// column.
        /// </summary>
        void UpdateVoucherInfo(string voucherID, string fieldName, object value);

        void UpdateVoucherTableInfo(string tableID, string fieldName, object value);

        void UpdateTableColumnInfo(string columnID, string fieldName, object value);

        /// <summary>
        /// Stores the tab's header controls, the table's columns, or the table's column groups as
        /// the designer set them.
        /// </summary>
        void UpdateVoucherInfo(TabInfo tabInfo, System.Collections.Generic.List<LabelControlInfo> labelControls);

        void UpdateVoucherInfo(TableInfo tableInfo, System.Collections.Generic.List<TableColumnInfo> columns);

        void UpdateVoucherInfo(TableInfo tableInfo, System.Collections.Generic.List<TableColumnGroupInfo> columnGroups);

        /// <summary>
        /// Gives the DTO property (of the DTO, in the voucher) the title in every template that
        /// shows it.
        /// </summary>
        void AllUpdateTitleAndVisable(string dtoProp, string dtoName, string voucherName, string title);
    }
}
