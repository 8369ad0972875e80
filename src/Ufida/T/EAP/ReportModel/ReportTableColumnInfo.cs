using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.ReportModel
{
    /// <summary>
    /// One column of a report table, as the report services return the columns to display.
    /// </summary>
    [Serializable]
    public class ReportTableColumnInfo
    {
        public string FieldName { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Whether the column may be shown at all; Display is whether it is shown.
        /// </summary>
        public bool CanDisplay { get; set; }

        public bool Display { get; set; }

        public string Format { get; set; }

        /// <summary>
        /// The report expression of the cell, e.g. "=IIf(IsNothing(Fields!x.Value),\"\",...)".
        /// </summary>
        public string OutputValue { get; set; }

        public string Style { get; set; }

        /// <summary>
        /// 1 for a number, 0 otherwise.
        /// </summary>
        public int DataType { get; set; }

        public Ufida.T.EAP.VoucherDesign.BPE.AggregateType CanSum { get; set; }

        public bool TotalSum { get; set; }

        /// <summary>
        /// The columns under this one (a column group).
        /// </summary>
        public IList<ReportTableColumnInfo> Childs { get; set; }
    }
}
