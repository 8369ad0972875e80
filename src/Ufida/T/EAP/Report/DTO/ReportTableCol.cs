using System;

namespace Ufida.T.EAP.Report.DTO
{
    /// <summary>
    /// One column of a report's table, as the report service gives the columns of a report.
    /// </summary>
    [Serializable]
    public class ReportTableCol
    {
        public string FieldName { get; set; }

        /// <summary>
        /// The field as the report's query selects it.
        /// </summary>
        public string SelectFieldName { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Whether the column may be shown at all.
        /// </summary>
        public bool CanDisplay { get; set; }

        /// <summary>
        /// Whether the column is bundled into another (not offered on its own).
        /// </summary>
        public bool Isbundle { get; set; }
    }
}
