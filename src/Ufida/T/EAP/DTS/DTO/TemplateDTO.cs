using System;

namespace Ufida.T.EAP.DTS.DTO
{
    /// <summary>
    /// 导入导出模板: a voucher, record, price or opening whose data can be imported and exported
    /// through a workbook, as the data-exchange lists show it.
    /// </summary>
    [Serializable]
    public class TemplateDTO
    {
        /// <summary>
        /// The voucher name the import/export engine knows the template by (e.g. "Member").
        /// </summary>
        public string Name { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The kind of data, as TypeTransfer.GetTypebyNum turns it into a VoucherType (4 for an
        /// enumeration, 6 for a user-defined article).
        /// </summary>
        public int DisposalType { get; set; }

        /// <summary>
        /// The menu whose right lets the user read (export) or add (import) the data; empty when
        /// no right is asked.
        /// </summary>
        public string MenuCode { get; set; }

        /// <summary>
        /// The id of the template's voucher (or enumeration, or article) record.
        /// </summary>
        public string VoucherInfoID { get; set; }

        /// <summary>
        /// Whether the list shows the template without letting it be chosen (a query-only version).
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Whether the export offers a condition to pick the rows by.
        /// </summary>
        public bool IsSearch { get; set; }

        public string ModuleName { get; set; }
    }
}
