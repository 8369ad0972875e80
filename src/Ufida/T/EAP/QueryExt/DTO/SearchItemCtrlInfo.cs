using System;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// The control a search item's value is entered in, and its settings.
    /// </summary>
    [Serializable]
    public class SearchItemCtrlInfo
    {
        public object ID { get; set; }

        public ControlType ControlType { get; set; }

        /// <summary>
        /// Whether the value may go into the search's SQL.
        /// </summary>
        public bool CanSQL { get; set; }

        public bool ShowComboButton { get; set; }

        public bool ShowRefButton { get; set; }

        public bool AllowAdd { get; set; }

        public bool AllowEdit { get; set; }

        /// <summary>
        /// The condition of the entries the reference lists.
        /// </summary>
        public string RefWhere { get; set; }

        /// <summary>
        /// The reference data source the entries are read from (e.g. "ReportTypeDTO").
        /// </summary>
        public string RefDataSource { get; set; }

        public string DtoName { get; set; }

        /// <summary>
        /// How the drop-down behaves ("dropdownlist": a list to pick from).
        /// </summary>
        public string DropDownStyle { get; set; }

        public string DropDownPanelID { get; set; }

        /// <summary>
        /// What of the chosen entry the condition takes ("Name", "Code", "ID").
        /// </summary>
        public string ValueType { get; set; }

        public string EnumName { get; set; }

        public int? MaxLength { get; set; }
    }
}
