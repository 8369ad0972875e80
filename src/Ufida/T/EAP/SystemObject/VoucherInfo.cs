using System;
using System.Collections.Generic;
using System.Linq;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// The template of a voucher (its tabs, controls and tables), as import/export and printing
    /// read it.
    /// </summary>
    [Serializable]
    public class VoucherInfo : Ufida.T.EAP.Domains.DTO
    {
        private List<LabelControlInfo> labelControls = new List<LabelControlInfo>();
        private List<TableInfo> tables = new List<TableInfo>();
        private List<TabInfo> tabs = new List<TabInfo>();
        private List<WebControlInfo> webControls = new List<WebControlInfo>();

        /// <summary>
        /// The header's controls, each with its label.
        /// </summary>
        public List<LabelControlInfo> LabelControls
        {
            get { return labelControls; }
            set { labelControls = value ?? new List<LabelControlInfo>(); }
        }

        /// <summary>
        /// The body's tables (detail grids).
        /// </summary>
        public List<TableInfo> Tables
        {
            get { return tables; }
            set { tables = value ?? new List<TableInfo>(); }
        }

        public List<TabInfo> Tabs
        {
            get { return tabs; }
            set { tabs = value ?? new List<TabInfo>(); }
        }

        /// <summary>
        /// The plain controls of the layout (labels, lines, group boxes).
        /// </summary>
        public List<WebControlInfo> WebControls
        {
            get { return webControls; }
            set { webControls = value ?? new List<WebControlInfo>(); }
        }

        /// <summary>
        /// The script handlers of the header's reference and value events.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The DTO class of the voucher (its header).
        /// </summary>
        public string DtoName { get; set; }

        /// <summary>
        /// The kind of template (EnumVoucherStyle; the designer tests styles 1 and 2 by number).
        /// </summary>
        public int VoucherStyle { get; set; }

        /// <summary>
        /// Whether the user may add user-defined items to the template.
        /// </summary>
        public bool IsAllowUDI { get; set; }

        /// <summary>
        /// The header's place and width (pixels) and the number of control columns it lays out.
        /// </summary>
        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int ColCount { get; set; }

        /// <summary>
        /// The template's further settings as a JSON object (LoadDynPropertyFromField).
        /// </summary>
        public string DynPropertyString { get; set; }

        public string OnRefChanged { get; set; }

        public string OnRefClick { get; set; }

        public string OnRefClicked { get; set; }

        public string OnValueChange { get; set; }

        /// <summary>
        /// The header control of the ID (case ignored); null when there is none.
        /// </summary>
        public LabelControlInfo FindLabelControl(string controlID)
        {
            return labelControls.FirstOrDefault(c => string.Equals(c.ControlID, controlID, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The table of the name; null when there is none.
        /// </summary>
        public TableInfo FindTable(string name)
        {
            return tables.FirstOrDefault(t => t.Name == name);
        }
    }
}
