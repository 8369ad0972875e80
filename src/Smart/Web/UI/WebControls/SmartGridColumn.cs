using System;
using System.Web.UI.WebControls;
using Lanmeria.EAP.TSystem.Web.UI;
using Unit = Lanmeria.EAP.TSystem.Web.UI.WebControls.Unit;

namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// A column of the SmartGrid: which field it shows and how. Its settings are kept in its own
    /// view state, which the grid saves and loads with its columns.
    /// </summary>
    public class SmartGridColumn : IStateManager
    {
        private readonly System.Web.UI.StateBag viewState = new System.Web.UI.StateBag();

        public SmartGridColumn()
        {
        }

        public SmartGridColumn(string columnName, string headerText)
        {
            this.ColumnName = columnName;
            this.HeaderText = headerText;
        }

        private T Get<T>(string key, T defaultValue)
        {
            object value = this.viewState[key];
            return value == null ? defaultValue : (T)value;
        }

        public Unit Width
        {
            get { return Get("Width", System.Web.UI.WebControls.Unit.Empty); }
            set { this.viewState["Width"] = (System.Web.UI.WebControls.Unit)value; }
        }

        public HorizontalAlign HorizontalAlign
        {
            get { return Get("HorizontalAlign", HorizontalAlign.NotSet); }
            set { this.viewState["HorizontalAlign"] = value; }
        }

        public string ColumnName
        {
            get { return Get("ColumnName", string.Empty); }
            set { this.viewState["ColumnName"] = value; }
        }

        /// <summary>
        /// The data field the column's cells show (its ColumnName names it in the grid's table).
        /// </summary>
        public string FieldName
        {
            get { return Get("FieldName", string.Empty); }
            set { this.viewState["FieldName"] = value; }
        }

        public string HeaderText
        {
            get { return Get("HeaderText", string.Empty); }
            set { this.viewState["HeaderText"] = value; }
        }

        /// <summary>
        /// The column's header text and its name (ColumnName).
        /// </summary>
        public string Title
        {
            get { return this.HeaderText; }
            set { this.HeaderText = value; }
        }

        public string Name
        {
            get { return this.ColumnName; }
            set { this.ColumnName = value; }
        }

        /// <summary>
        /// The settings a page's markup gives a column: the least and greatest value a cell takes
        /// and whether it may hold zero (the client checks them), the reference a cell's value is
        /// chosen from and the field of it the cell shows.
        /// </summary>
        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        public bool AllowZero { get; set; }

        public string RefDataSource { get; set; }

        public string RefLinkField { get; set; }

        public bool Visible
        {
            get { return Get("Visible", true); }
            set { this.viewState["Visible"] = value; }
        }

        public bool Sizeable
        {
            get { return Get("Sizeable", true); }
            set { this.viewState["Sizeable"] = value; }
        }

        public bool ReadOnly
        {
            get { return Get("ReadOnly", false); }
            set { this.viewState["ReadOnly"] = value; }
        }

        public bool AllowNull
        {
            get { return Get("AllowNull", true); }
            set { this.viewState["AllowNull"] = value; }
        }

        /// <summary>
        /// The name of the .NET type of the values, such as "System.Decimal", or "money", "percent", "html".
        /// </summary>
        public string DataType
        {
            get { return Get("DataType", "System.String"); }
            set { this.viewState["DataType"] = value; }
        }

        /// <summary>
        /// Decimal places the values are rounded to.
        /// </summary>
        public int Scale
        {
            get { return Get("Scale", 0); }
            set { this.viewState["Scale"] = value; }
        }

        public short Precision
        {
            get { return Get("Precision", (short)0); }
            set { this.viewState["Precision"] = value; }
        }

        /// <summary>
        /// -1 when the length is not limited.
        /// </summary>
        public int MaxLength
        {
            get { return Get("MaxLength", -1); }
            set { this.viewState["MaxLength"] = value; }
        }

        /// <summary>
        /// A .NET format string, or "Amount" or "Percent".
        /// </summary>
        public string Format
        {
            get { return Get("Format", string.Empty); }
            set { this.viewState["Format"] = value; }
        }

        public string FormatFunction
        {
            get { return Get("FormatFunction", string.Empty); }
            set { this.viewState["FormatFunction"] = value; }
        }

        public string NullText
        {
            get { return Get("NullText", string.Empty); }
            set { this.viewState["NullText"] = value; }
        }

        public string Expression
        {
            get { return Get("Expression", string.Empty); }
            set { this.viewState["Expression"] = value; }
        }

        public string ColumnType
        {
            get { return Get("ColumnType", string.Empty); }
            set { this.viewState["ColumnType"] = value; }
        }

        /// <summary>
        /// The texts of true and false values, separated by a comma ("是,否").
        /// </summary>
        public string BooleanText
        {
            get { return Get("BooleanText", string.Empty); }
            set { this.viewState["BooleanText"] = value; }
        }

        public string OnColumnTotal
        {
            get { return Get("OnColumnTotal", (string)null); }
            set { this.viewState["OnColumnTotal"] = value; }
        }

        public string AttachmentType
        {
            get { return Get("AttachmentType", string.Empty); }
            set { this.viewState["AttachmentType"] = value; }
        }

        /// <summary>
        /// Markup of the column's editor.
        /// </summary>
        public string HtmlEditor
        {
            get { return Get("HtmlEditor", string.Empty); }
            set { this.viewState["HtmlEditor"] = value; }
        }

        public string DelID
        {
            get { return Get("DelID", string.Empty); }
            set { this.viewState["DelID"] = value; }
        }

        public string IDColumn
        {
            get { return Get("IDColumn", (string)null); }
            set { this.viewState["IDColumn"] = value; }
        }

        public string ExtendedProperties
        {
            get { return Get("ExtendedProperties", string.Empty); }
            set { this.viewState["ExtendedProperties"] = value; }
        }

        public EditMode EditMode
        {
            get { return Get("EditMode", EditMode.PopUp); }
            set { this.viewState["EditMode"] = value; }
        }

        public VerticalAlign VerticalAlign
        {
            get { return Get("VerticalAlign", VerticalAlign.Middle); }
            set { this.viewState["VerticalAlign"] = value; }
        }

        public SortDirection SortDirection
        {
            get { return Get("SortDirection", SortDirection.None); }
            set { this.viewState["SortDirection"] = value; }
        }

        public bool IsMergeColumn
        {
            get { return Get("IsMergeColumn", false); }
            set { this.viewState["IsMergeColumn"] = value; }
        }

        public bool IsGroupColumn
        {
            get { return Get("IsGroupColumn", false); }
            set { this.viewState["IsGroupColumn"] = value; }
        }

        public bool IsControlValidDecimal
        {
            get { return Get("IsControlValidDecimal", false); }
            set { this.viewState["IsControlValidDecimal"] = value; }
        }

        public bool AllowTotal
        {
            get { return Get("AllowTotal", false); }
            set { this.viewState["AllowTotal"] = value; }
        }

        /// <summary>
        /// A total given for the column; 0 lets the grid sum the column.
        /// </summary>
        public decimal AllTotal
        {
            get { return Get("AllTotal", 0m); }
            set { this.viewState["AllTotal"] = value; }
        }

        public bool MonetaryAmountInWords
        {
            get { return Get("MonetaryAmountInWords", false); }
            set { this.viewState["MonetaryAmountInWords"] = value; }
        }

        public bool ShowAmountLine
        {
            get { return Get("ShowAmountLine", false); }
            set { this.viewState["ShowAmountLine"] = value; }
        }

        public bool ShowHeadCheckBox
        {
            get { return Get("ShowHeadCheckBox", false); }
            set { this.viewState["ShowHeadCheckBox"] = value; }
        }

        public bool AllowSorting
        {
            get { return Get("AllowSorting", false); }
            set { this.viewState["AllowSorting"] = value; }
        }

        public bool AddCopyData
        {
            get { return Get("AddCopyData", false); }
            set { this.viewState["AddCopyData"] = value; }
        }

        public bool AutoGened
        {
            get { return Get("AutoGened", false); }
            set { this.viewState["AutoGened"] = value; }
        }

        /// <summary>
        /// The control the column edits with.
        /// </summary>
        public System.Web.UI.Control ControlEditor { get; set; }

        /// <summary>
        /// The value of the row being written, for a column that writes its own editor in the cell.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Whether the editor of the row being written is disabled.
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Set by the grid once it has HTML-encoded the header text.
        /// </summary>
        public bool IsHeaderTextHtmlEncodeed { get; set; }

        /// <summary>
        /// The text shown for a value of a yes/no column: the first of BooleanText for "1", "-1"
        /// or "true" (any case), else the second.
        /// </summary>
        public string GetBooleanText(string value)
        {
            string[] texts = this.BooleanText.Split(',');
            bool isTrue = value == "1" || value == "-1" || string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
            return isTrue ? texts[0] : (texts.Length > 1 ? texts[1] : string.Empty);
        }

        /// <summary>
        /// Writes the column's editor: its markup, else its control.
        /// </summary>
        public virtual void Render(HtmlTextWriter output)
        {
            if (this.HtmlEditor.Length > 0)
            {
                output.Write(this.HtmlEditor);
            }
            else if (this.ControlEditor != null)
            {
                this.ControlEditor.RenderControl(output);
            }
        }

        bool System.Web.UI.IStateManager.IsTrackingViewState
        {
            get { return ((System.Web.UI.IStateManager)this.viewState).IsTrackingViewState; }
        }

        void System.Web.UI.IStateManager.TrackViewState()
        {
            ((System.Web.UI.IStateManager)this.viewState).TrackViewState();
        }

        object System.Web.UI.IStateManager.SaveViewState()
        {
            return ((System.Web.UI.IStateManager)this.viewState).SaveViewState();
        }

        void System.Web.UI.IStateManager.LoadViewState(object state)
        {
            ((System.Web.UI.IStateManager)this.viewState).LoadViewState(state);
        }
    }
}
