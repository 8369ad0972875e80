using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A control of a voucher's header with its label. Settings the template has no property for
    /// (ReadOnly, AllowAdd, onkeyup, FormatTitle, ...) are kept as its field values.
    /// </summary>
    [Serializable]
    public class LabelControlInfo : Ufida.T.EAP.Domains.DTO
    {
        public LabelControlInfo()
        {
            Visible = true;
            AllowNone = true;
            Enable = true;
        }

        public string ControlID { get; set; }

        /// <summary>
        /// The kind of the control (e.g. "TextBox").
        /// </summary>
        public string ControlType { get; set; }

        /// <summary>
        /// The ID of the control's label.
        /// </summary>
        public string LabelID { get; set; }

        /// <summary>
        /// The tab of the template the control is on.
        /// </summary>
        public string TabPageName { get; set; }

        /// <summary>
        /// The DTO field the control shows.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// The field's type: Bool, Date, DateTime, Decimal, DTO, Enum, ID, Image, String,
        /// TimeStamp, Int, Double or Byte.
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// Whether the field is a user-defined item.
        /// </summary>
        public bool AllowUserDef { get; set; }

        /// <summary>
        /// The reference field whose DTO this field shows a field of (e.g. Partner for
        /// Partner.Name); empty for a field of its own.
        /// </summary>
        public string RefLinkField { get; set; }

        /// <summary>
        /// The field of the referenced DTO that the field shows (Name for Partner.Name).
        /// </summary>
        public string RefShowField { get; set; }

        /// <summary>
        /// The field's further settings as a JSON object (LoadDynPropertyFromField).
        /// </summary>
        public string DynPropertyString { get; set; }

        /// <summary>
        /// The DTO class a reference control refers to.
        /// </summary>
        public string RefDTOName { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The display format of the control's value.
        /// </summary>
        public string Format { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Whether the control may be left empty; false makes it required.
        /// </summary>
        public bool AllowNone { get; set; }

        public int MaxLength { get; set; }

        /// <summary>
        /// Whether the control can be used; a disabled one is greyed.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Whether the control is read-only on a new record, and on a stored one.
        /// </summary>
        public bool AddReadOnly { get; set; }

        public bool EditReadOnly { get; set; }

        /// <summary>
        /// The enumeration an enumeration control offers.
        /// </summary>
        public string EnumName { get; set; }

        /// <summary>
        /// Whether the control is a system field shown on request.
        /// </summary>
        public bool ShowSysField { get; set; }

        /// <summary>
        /// The control's place in the header's order.
        /// </summary>
        public int CtlIndex { get; set; }

        /// <summary>
        /// The control's place (pixels from the header's corner), its size and its tab order.
        /// </summary>
        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int TabIndex { get; set; }

        /// <summary>
        /// Whether the control keeps the value last entered for the next record.
        /// </summary>
        public bool RecordValue { get; set; }

        /// <summary>
        /// The title the control had before the account renamed it, and the DTO property (path)
        /// it shows.
        /// </summary>
        public string OriginalTitle { get; set; }

        public string DtoProp { get; set; }

        /// <summary>
        /// The names of the system settings the template gives the control.
        /// </summary>
        public string SysPropValue { get; set; }

        /// <summary>
        /// Whether the user may change the control's property of the name (Visible, AllowNone,
        /// EditReadOnly, AllowRecordValue): its setting "AllowDefine" + name; false when it has none.
        /// </summary>
        public bool getAllowDefineProp(string propName)
        {
            return Convert.ToBoolean(GetFieldValue("AllowDefine" + propName));
        }

        /// <summary>
        /// Whether the control is written into the import/export template, and the condition of
        /// the values the template offers for it.
        /// </summary>
        public bool IsExportTemplate { get; set; }

        public string ExportCondition { get; set; }

        /// <summary>
        /// The conditions a reference control adds to its drop-down list and to its reference
        /// dialog.
        /// </summary>
        public string DropDownWhere { get; set; }

        public string RefWhere { get; set; }
    }
}
