/*
 * Holds the configuration and per-request state of a data grid web control. Almost every setting
 * lives in ViewState, so it is carried across postbacks, while the private fields hold rendering
 * and data state for the current request only. Each ViewState-backed property reads its key,
 * returns a fixed or computed default when the key is absent, and writes the key on set. Style
 * names come in pairs: a private property stores the raw value, and a public one resolves it,
 * first to an explicit non-empty name, then to either a built-in class name or a related public
 * style name, so several names cascade through one another. ReadOnly changes AllowAdd and
 * AllowDelete, and StatusBarVisible is derived from them when unset, so the order in which callers
 * assign these matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using Smart.Web.UI.WebControls;
using Lanmeria.EAP.TSystem.Web;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using Lanmeria.EAP.TSystem;
using HorizontalAlign = Lanmeria.EAP.TSystem.Web.UI.WebControls.HorizontalAlign;
using Unit = Lanmeria.EAP.TSystem.Web.UI.WebControls.Unit;
namespace Smart.Web.UI.WebControls 
{
    [ToolboxData("<{0}:SmartGrid runat=server></{0}:SmartGrid>")]
    public partial class SmartGrid : WebControl, IPostBackDataHandler
    {
        #region declare variables
        #region string variables
        /// <summary>
        /// Plain instance field rather than a ViewState entry, so it starts empty on each new
        /// control instance and holds only what other code assigns during that request.
        /// </summary>
        private string selection = string.Empty;
        #endregion

        #region values variables
        
        /// <summary>
        /// Both column collections start null; HasFrozenCols reads the frozen set through the
        /// FrozenColumns property rather than touching this field directly.
        /// </summary>
        private SmartGridColumnCollection columns = null;
        private SmartGridColumnCollection frozenColumns = null;
        /// <summary>
        /// XML header definitions for the frozen and scrolling parts start null, so any code
        /// reading them must expect null until something assigns them.
        /// </summary>
        private XmlElement frozenMultirowHeaderXml = null;
        private XmlElement multirowHeaderXml = null;
        private bool isRegistClientResScript = false;
        private bool isRegistSubmitStatement = true;
        /// <summary>
        /// Created with the instance, so the dictionary is never null unless reassigned; values are
        /// untyped and need casting when read back.
        /// </summary>
        private Dictionary<string,object> extendAttributes = new Dictionary<string,object>();
        private string imgDesc = string.Empty;
        private string imgAsc = string.Empty;
        #region JS
        private bool IsExport2Excel = false; // 是否试用了导出为Excel功能
        private int emptyRowCount = 0; // 跟据数据行计算出的空行数目
        private bool isRenderDefaultRow = true;
        // for indented style
        private string indentedColumn = string.Empty;
        /// <summary>
        /// Default indent amount of 15 for the indented style; as an instance field it is not
        /// persisted and returns to 15 for every new instance.
        /// </summary>
        private int indentedLength = 15;
        /// <summary>
        /// -1 is a sentinel meaning "not assigned": while it holds, ScrollBarRowCount returns
        /// RowCount instead of this field.
        /// </summary>
        private int scrollBarRowCount = -1;

        /// <summary>
        /// Column name and start index that accompany indentedColumn for the indented style; they
        /// start empty and zero.
        /// </summary>
        private string indentedLevelColumn = string.Empty;
        private int indentedStartIndex = 0;
        #endregion
        /// <summary>
        /// Colour kept as a name string rather than a Color value, starting as "red".
        /// </summary>
        private string negativeFormatColor = "red";
        private double frozenHeadWidth = 0;
        // Is HTML 4.01
        private bool? isHTML401 = null;
        #endregion

        #region reference variables
        /// <summary>
        /// Untyped Hashtable, so keys and values come back as object and must be cast by the
        /// reader.
        /// </summary>
        private Hashtable htRows = new Hashtable();
        /// <summary>
        /// Fixed at 100 flags, all false at creation; valid indices run from 0 to 99 and any index
        /// beyond that throws IndexOutOfRangeException.
        /// </summary>
        private bool[] lastRowCellMerged = new bool[100];
        private XmlElement originalValuesXml = null;
        private XmlElement rowXml = null;
        private PagedDataSource pagedDataSource = null;
        private int rowHeaderStartIndex = 1;
        private bool smartCreated = false;
        private Object dataSource = null;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can read and replace
        /// these three members directly.
        /// </summary>
        internal ArrayList DRFields = null;
        internal XmlDocument DRXml = null;
        internal string CreatedColType = string.Empty;
        /// <summary>
        /// Field-backed instead of ViewState-backed; the constructor sets it to false, so each new
        /// instance starts with quick paging off.
        /// </summary>
        private bool enableQuickPageMode;
        private string clientView = string.Empty;
        private System.Data.DataRow[] selectedRows = null;
        private XmlElement clientData = null;
        private XmlNodeList clientSelected = null;
        /// <summary>
        /// Backing field for ControlInfoXML; it is not in ViewState, so an assigned document lasts
        /// only as long as this instance.
        /// </summary>
        private System.Xml.XmlDocument controlInfoXML;

        #endregion
        #endregion


        #region Constructors and Destructors
        /// <summary>
        /// SmartGrid constructor
        /// </summary>
        public SmartGrid()
        {
            //设置快速翻页模式
            this.EnableQuickPageMode = false;
        }
        #endregion
        /// <summary>
        /// Reports whether a frozen area is needed. The double negation reduces to RowHeaderVisible
        /// || SelectColumnVisible, OR-ed with a non-empty FrozenColumns. Because || short-circuits,
        /// FrozenColumns is read only when both flags are false. Examples: row header off, select
        /// column on, no frozen columns gives true; both flags off with two frozen columns gives
        /// true; both off with zero frozen columns gives false.
        /// </summary>
        private bool HasFrozenCols()
        {
            if (!(!RowHeaderVisible && !SelectColumnVisible) || FrozenColumns.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ViewState properties below share this shape: a missing key means the setting was never
        /// assigned, so the getter returns a default. Here result == null || (bool)result yields
        /// true when unset. Once any value is stored, even the default, the stored value wins from
        /// then on.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("LD_AutoSelect")]
        [Category("Behavior")]
        public bool AutoSelect
        {
            get
            {
                object result = this.ViewState["AutoSelect"];
                return result == null || (bool)result;
            }
            set
            {
                this.ViewState["AutoSelect"] = value;
            }
        }

        /// <summary>
        /// Returns -1 until a row index has been stored; the (int) unboxing requires that whatever
        /// was stored is a boxed int.
        /// </summary>
        public int CurrentRowIndex
        {
            get
            {
                object result = this.ViewState["CurrentRowIndex"];
                return result == null ? -1 : (int)result;
            }
            set
            {
                this.ViewState["CurrentRowIndex"] = value;
            }
        }

        /// <summary>
        /// Yields an empty string rather than null when the key is absent, so callers can check
        /// Length without a null test.
        /// </summary>
        public string CurrentColumnName
        {
            get
            {
                object result = this.ViewState["CurrentColumnName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["CurrentColumnName"] = value;
            }
        }


        /// <summary>
        /// Virtual, so a derived grid can replace both accessors; the base version is true when the
        /// key is absent.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("LD_AutoGenerateColumns")]
        [Category("Behavior")]
        public virtual bool AutoGenerateColumns
        {
            get
            {
                object result = this.ViewState["AutoGenerateColumns"];
                return result == null || (bool)result;
            }
            set
            {
                this.ViewState["AutoGenerateColumns"] = value;
            }
        }

        /// <summary>
        /// False when unset, since result != null &amp;&amp; (bool)result needs a stored true.
        /// Together with SelectColumnVisible it decides the first half of HasFrozenCols.
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("LD_RowHeaderVisible")]
        [Category("Display")]
        public bool RowHeaderVisible
        {
            get
            {
                object result = this.ViewState["RowHeaderVisible"];
                return result != null && (bool)result;
            }
            set
            {
                this.ViewState["RowHeaderVisible"] = value;
            }
        }

        /// <summary>
        /// False when unset; turning it on makes HasFrozenCols true regardless of how many frozen
        /// columns exist.
        /// </summary>
        [LocalizedDescription("LD_SelectColumnVisible")]
        [DefaultValue(false)]
        [Category("Display")]
        public bool SelectColumnVisible
        {
            get
            {
                object result = this.ViewState["SelectColumnVisible"];
                return result != null && (bool)result;
            }
            set
            {
                this.ViewState["SelectColumnVisible"] = value;
            }
        }

        [DefaultValue(true)]
        [LocalizedDescription("LD_StatusBarVisible")]
        [Category("Display")]
        public bool StatusBarVisible
        {
            get
            {
                object result = this.ViewState["StatusBarVisible"];
                // When unset the visibility is computed: hidden when (ReadOnly, or neither
                // AllowAdd nor AllowDelete) and AllowLoadOnDemand is off, visible otherwise.
                // Trace: ReadOnly true, load-on-demand off gives (true) && true = true, negated to
                // false, hidden. ReadOnly false, AllowAdd true, load-on-demand off gives (false ||
                // false) && true = false, negated to true, visible. Load-on-demand on always gives
                // visible in this branch. A stored value bypasses the whole computation.
                return result == null ? !((this.ReadOnly || (!this.AllowAdd && !this.AllowDelete)) && !this.AllowLoadOnDemand) : (bool)result;
            }
            set
            {
                this.ViewState["StatusBarVisible"] = value;
            }
        }

        [LocalizedDescription("LD_ReadOnly")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool ReadOnly
        {
            // True when unset, so a fresh grid counts as read-only even though AllowAdd and
            // AllowDelete were never written by this property.
            get
            {
                object result = this.ViewState["ReadOnly"];
                return result == null || (bool)result;
            }
            // Stores the flag first and, only for true, also writes false to AllowAdd and
            // AllowDelete; setting false leaves them as they were. Order therefore matters:
            // AllowAdd = true then ReadOnly = true ends with AllowAdd false, whereas ReadOnly =
            // true then AllowAdd = true keeps both true.
            set
            {
                this.ViewState["ReadOnly"] = value;
                if (value)
                {
                    this.AllowAdd = false;
                    this.AllowDelete = false;
                }
            }
        }

        /// <summary>
        /// False when unset. The ReadOnly setter can overwrite this key, so when both are assigned,
        /// assign this one after ReadOnly.
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("LD_AllowAdd")]
        [Category("Behavior")]
        public bool AllowAdd
        {
            get
            {
                object result = this.ViewState["AllowAdd"];
                return result != null && (bool)result;
            }
            set
            {
                this.ViewState["AllowAdd"] = value;
            }
        }

        /// <summary>
        /// Same rules as AllowAdd: false when unset and cleared whenever ReadOnly is set to true.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [LocalizedDescription("LD_AllowDelete")]
        public bool AllowDelete
        {
            get
            {
                object result = this.ViewState["AllowDelete"];
                return result != null && (bool)result;
            }
            set
            {
                this.ViewState["AllowDelete"] = value;
            }
        }

        /// <summary>
        /// Enum unboxed straight from ViewState; Single when nothing has been stored.
        /// </summary>
        [LocalizedDescription("LD_SelectionMode")]
        [DefaultValue(Smart.Web.UI.WebControls.SelectionMode.Single)]
        [Category("Behavior")]
        public Smart.Web.UI.WebControls.SelectionMode SelectionMode
        {
            get
            {
                object result = this.ViewState["SelectionMode"];
                return result == null ? Smart.Web.UI.WebControls.SelectionMode.Single : (Smart.Web.UI.WebControls.SelectionMode)result;
            }
            set
            {
                this.ViewState["SelectionMode"] = value;
            }
        }

        /// <summary>
        /// Drives the fallback of many public style-name getters below: with no explicit name
        /// stored, true makes them return a built-in class name such as "rowStyle" and false makes
        /// them return an empty string. The frozen, pager, selected-row and mouse-over-row names
        /// follow their own rules, noted at each.
        /// </summary>
        [LocalizedDescription("LD_UsingDefaultStyleName")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool UsingDefaultStyleName
        {
            get
            {
                object result = this.ViewState["UsingDefaultStyleName"];
                return result == null || (bool)result;
            }
            set
            {
                this.ViewState["UsingDefaultStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_UsingDefaultStyleFile")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool UsingDefaultStyleFile
        {
            get
            {
                object result = this.ViewState["UsingDefaultStyleFile"];
                return result == null || (bool)result;
            }
            set
            {
                this.ViewState["UsingDefaultStyleFile"] = value;
            }
        }

        /// <summary>
        /// The ViewState key is "SelectMouseOverUsingStyle", which differs from the property name;
        /// any code reading the key directly must use that spelling.
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [LocalizedDescription("LD_SelectMouseOverUsingStyle")]
        public bool SelectedMouseOverUsingStyle
        {
            get
            {
                object result = this.ViewState["SelectMouseOverUsingStyle"];
                return result != null && (bool)result;
            }
            set
            {
                this.ViewState["SelectMouseOverUsingStyle"] = value;
            }
        }

        /// <summary>
        /// Color.Empty when unset, meaning no colour chosen rather than black; the stored Color is
        /// boxed in ViewState and unboxed on read.
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [LocalizedDescription("LD_SelectedCellColor")]
        public Color SelectedCellColor
        {
            get
            {
                object result = this.ViewState["SelectedCellColor"];
                return result == null ? Color.Empty : (Color)result;
            }
            set
            {
                this.ViewState["SelectedCellColor"] = value;
            }
        }

        [DefaultValue("")]
        [LocalizedDescription("LD_MouseOverCellColor")]
        [Category("Appearance")]
        public Color MouseOverCellColor
        {
            get
            {
                object result = this.ViewState["MouseOverCellColor"];
                return result == null ? Color.Empty : (Color)result;
            }
            set
            {
                this.ViewState["MouseOverCellColor"] = value;
            }
        }

        /// <summary>
        /// Unlike the two colours above, an unset value resolves to Color.LightSteelBlue rather
        /// than Color.Empty.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [LocalizedDescription("LD_ActiveCellColor")]
        public Color ActiveCellColor
        {
            get
            {
                object result = this.ViewState["ActiveCellColor"];
                return result == null ? Color.LightSteelBlue : (Color)result;
            }
            set
            {
                this.ViewState["ActiveCellColor"] = value;
            }
        }

        /// <summary>
        /// Raw stored name, empty when never assigned. Each private style property like this one is
        /// read only through its public counterpart, which applies the fallbacks.
        /// </summary>
        private string headerRowStyleName
        {
            get
            {
                object result = this.ViewState["headerRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["headerRowStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_HeaderRowStyleName")]
        [DefaultValue("headerRowStyle")]
        [Category("Appearance")]
        public string HeaderRowStyleName
        {
            // Resolution tests Length, so assigning an empty string behaves the same as never
            // assigning: with UsingDefaultStyleName true the result is "headerRowStyle", with it
            // false the result is empty. An explicit name such as "myHeader" comes back unchanged
            // whatever the flag.
            get
            {
                if (this.headerRowStyleName.Length != 0)
                {
                    return this.headerRowStyleName;
                }
                return this.UsingDefaultStyleName ? "headerRowStyle" : string.Empty;
            }
            set
            {
                this.headerRowStyleName = value;
            }
        }

        private string headerCellStyleName
        {
            get
            {
                object result = this.ViewState["headerCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["headerCellStyleName"] = value;
            }
        }

        [DefaultValue("headerCellStyle")]
        [LocalizedDescription("LD_HeaderCellStyleName")]
        [Category("Appearance")]
        public string HeaderCellStyleName
        {
            // Same resolution as HeaderRowStyleName with "headerCellStyle" as the built-in name;
            // RowHeaderCellStyleName falls back to this result.
            get
            {
                if (this.headerCellStyleName.Length != 0)
                {
                    return this.headerCellStyleName;
                }
                return this.UsingDefaultStyleName ? "headerCellStyle" : string.Empty;
            }
            set
            {
                this.headerCellStyleName = value;
            }
        }


        private string rowHeaderCellStyleName
        {
            get
            {
                object result = this.ViewState["rowHeaderCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["rowHeaderCellStyleName"] = value;
            }
        }

        [DefaultValue("headerCellStyle")]
        [LocalizedDescription("LD_RowHeaderCellStyleName")]
        [Category("Appearance")]
        public string RowHeaderCellStyleName
        {
            // Two-step cascade: own stored name, else HeaderCellStyleName, which in turn uses its
            // own stored name or the built-in default. Example: nothing stored and
            // UsingDefaultStyleName true gives "headerCellStyle"; HeaderCellStyleName set to "hdr"
            // gives "hdr"; this name set to "rh" gives "rh" whatever the header name is.
            get
            {
                return this.rowHeaderCellStyleName.Length != 0 ? this.rowHeaderCellStyleName : this.HeaderCellStyleName;
            }
            set
            {
                this.rowHeaderCellStyleName = value;
            }
        }

        private string frozenRowStyleName
        {
            get
            {
                object result = this.ViewState["frozenRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["frozenRowStyleName"] = value;
            }
        }

        /// <summary>
        /// Plain field access, not ViewState, so an assigned document does not survive a postback
        /// through this property.
        /// </summary>
        public System.Xml.XmlDocument ControlInfoXML
        {
            get { return this.controlInfoXML; }
            set { this.controlInfoXML = value; }
        }

        [DefaultValue("rowStyle")]
        [Category("Appearance")]
        [LocalizedDescription("LD_FrozenRowStyleName")]
        public string FrozenRowStyleName
        {
            // Falls back to the literal "frozenRowStyle" without consulting UsingDefaultStyleName,
            // so the frozen area keeps a class name even when default names are switched off.
            get
            {
                return this.frozenRowStyleName.Length != 0 ? this.frozenRowStyleName : "frozenRowStyle";
            }
            set
            {
                this.frozenRowStyleName = value;
            }
        }

        private string frozenCellStyleName
        {
            get
            {
                object result = this.ViewState["frozenCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["frozenCellStyleName"] = value;
            }
        }

        [DefaultValue("cellStyle")]
        [Category("Appearance")]
        [LocalizedDescription("LD_FrozenCellStyleName")]
        public string FrozenCellStyleName
        {
            get
            {
                // Like FrozenRowStyleName, falls back to "frozenCellStyle" regardless of
                // UsingDefaultStyleName.
                return this.frozenCellStyleName.Length != 0 ? this.frozenCellStyleName : "frozenCellStyle";
            }
            set
            {
                this.frozenCellStyleName = value;
            }
        }

        private string frozenAlternatingRowStyleName
        {
            get
            {
                object result = this.ViewState["frozenAlternatingRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["frozenAlternatingRowStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_FrozenAlternatingRowStyleName")]
        [Category("Appearance")]
        [DefaultValue("rowStyle")]
        public string FrozenAlternatingRowStyleName
        {
            get
            {
                // Cascades into FrozenRowStyleName, so with nothing stored in either the result is
                // "frozenRowStyle"; setting only the frozen row name changes this one too.
                return this.frozenAlternatingRowStyleName.Length != 0 ? this.frozenAlternatingRowStyleName : this.FrozenRowStyleName;
            }
            set
            {
                this.frozenAlternatingRowStyleName = value;
            }
        }

        private string frozenAlternatingCellStyleName
        {
            get
            {
                object result = this.ViewState["frozenAlternatingCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["frozenAlternatingCellStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_FrozenAlternatingCellStyleName")]
        [Category("Appearance")]
        [DefaultValue("cellStyle")]
        public string FrozenAlternatingCellStyleName
        {
            get
            {
                // Cascades into FrozenCellStyleName, so an unset value ends as "frozenCellStyle"
                // or whatever frozen cell name was stored.
                return this.frozenAlternatingCellStyleName.Length != 0 ? this.frozenAlternatingCellStyleName : this.FrozenCellStyleName;
            }
            set
            {
                this.frozenAlternatingCellStyleName = value;
            }
        }

        [DefaultValue(false)]
        [LocalizedDescription("LD_SelectMouseOverPaintFrozenRows")]
        [Category("Appearance")]
        public bool SelectMouseOverPaintFrozenRows
        {
            // False when the key is absent.
            get
            {
                object result = this.ViewState["SelectMouseOverPaintFrozenRows"];
                return result != null && (bool)result;
            }
            set
            {
                this.ViewState["SelectMouseOverPaintFrozenRows"] = value;
            }
        }

        private string rowStyleName
        {
            get
            {
                object result = this.ViewState["rowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["rowStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_RowStyleName")]
        [Category("Appearance")]
        [DefaultValue("rowStyle")]
        public string RowStyleName
        {
            // Also the base of AlternatingRowStyleName and TotalRowStyleName, so changing it
            // changes those two whenever they have no name of their own.
            get
            {
                if (this.rowStyleName.Length != 0)
                {
                    return this.rowStyleName;
                }
                return this.UsingDefaultStyleName ? "rowStyle" : string.Empty;
            }
            set
            {
                this.rowStyleName = value;
            }
        }

        private string amountCellStyleName
        {
            get
            {
                object result = this.ViewState["amountCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["amountCellStyleName"] = value;
            }
        }

        private string cellStyleName
        {
            get
            {
                object result = this.ViewState["cellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["cellStyleName"] = value;
            }
        }

        public bool FillMargins
        {
            get
            {
                object obj = this.ViewState["FillMargins"];
                // False when the key is absent.
                return obj != null && (bool)obj;
            }
            set
            {
                this.ViewState["FillMargins"] = value;
            }
        }

        [DefaultValue("AmountCellStyle")]
        [Category("Appearance")]
        public string AmountCellStyleName
        {
            // Resolved independently of CellStyleName: an unset amount style goes to
            // "AmountCellStyle" or empty, never to the general cell style.
            get
            {
                if (this.amountCellStyleName.Length != 0)
                {
                    return this.amountCellStyleName;
                }
                return this.UsingDefaultStyleName ? "AmountCellStyle" : string.Empty;
            }
            set
            {
                this.amountCellStyleName = value;
            }
        }

        [LocalizedDescription("LD_CellStyleName")]
        [Category("Appearance")]
        [DefaultValue("cellStyle")]
        public string CellStyleName
        {
            // Base of AlternatingCellStyleName; TotalCellStyleName and AmountCellStyleName do not
            // fall back to it.
            get
            {
                if (this.cellStyleName.Length != 0)
                {
                    return this.cellStyleName;
                }
                return this.UsingDefaultStyleName ? "cellStyle" : string.Empty;
            }
            set
            {
                this.cellStyleName = value;
            }
        }

        private string alternatingRowStyleName
        {
            get
            {
                object result = this.ViewState["alternatingRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["alternatingRowStyleName"] = value;
            }
        }

        [DefaultValue("rowStyle")]
        [LocalizedDescription("LD_AlternatingRowStyleName")]
        [Category("Appearance")]
        public string AlternatingRowStyleName
        {
            get
            {
                // Falls back to RowStyleName. Example: nothing stored and UsingDefaultStyleName
                // false gives empty; with the flag true it gives "rowStyle"; with RowStyleName set
                // to "r" it gives "r".
                return this.alternatingRowStyleName.Length != 0 ? this.alternatingRowStyleName : this.RowStyleName;
            }
            set
            {
                this.alternatingRowStyleName = value;
            }
        }

        private string alternatingCellStyleName
        {
            get
            {
                object result = this.ViewState["alternatingCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["alternatingCellStyleName"] = value;
            }
        }

        [DefaultValue("cellStyle")]
        [LocalizedDescription("LD_AlternatingCellStyleName")]
        [Category("Appearance")]
        public string AlternatingCellStyleName
        {
            get
            {
                // Falls back to CellStyleName, so it follows the same flag-dependent default
                // unless a name of its own is stored.
                return this.alternatingCellStyleName.Length != 0 ? this.alternatingCellStyleName : this.CellStyleName;
            }
            set
            {
                this.alternatingCellStyleName = value;
            }
        }

        private string frozenTotalRowStyleName
        {
            get
            {
                object result = this.ViewState["frozenTotalRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["frozenTotalRowStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_FrozenTotalRowStyleName")]
        [Category("Appearance")]
        [DefaultValue("rowStyle")]
        public string FrozenTotalRowStyleName
        {
            get
            {
                // Cascades through FrozenRowStyleName, so with nothing stored the total row in the
                // frozen area uses "frozenRowStyle".
                return this.frozenTotalRowStyleName.Length != 0 ? this.frozenTotalRowStyleName : this.FrozenRowStyleName;
            }
            set
            {
                this.frozenTotalRowStyleName = value;
            }
        }

        private string frozenTotalCellStyleName
        {
            get
            {
                object result = this.ViewState["frozenTotalCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["frozenTotalCellStyleName"] = value;
            }
        }

        [DefaultValue("cellStyle")]
        [Category("Appearance")]
        [LocalizedDescription("LD_FrozenTotalCellStyleName")]
        public string FrozenTotalCellStyleName
        {
            get
            {
                // Cascades through FrozenCellStyleName, ending at "frozenCellStyle" when nothing
                // is stored.
                return this.frozenTotalCellStyleName.Length != 0 ? this.frozenTotalCellStyleName : this.FrozenCellStyleName;
            }
            set
            {
                this.frozenTotalCellStyleName = value;
            }
        }

        private string totalRowStyleName
        {
            get
            {
                object result = this.ViewState["totalRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["totalRowStyleName"] = value;
            }
        }

        [DefaultValue("rowStyle")]
        [Category("Appearance")]
        [LocalizedDescription("LD_TotalRowStyleName")]
        public string TotalRowStyleName
        {
            get
            {
                // Falls back to RowStyleName, unlike TotalCellStyleName, which has its own
                // built-in name.
                return this.totalRowStyleName.Length != 0 ? this.totalRowStyleName : this.RowStyleName;
            }
            set
            {
                this.totalRowStyleName = value;
            }
        }

        private string totalCellStyleName
        {
            get
            {
                object result = this.ViewState["totalCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["totalCellStyleName"] = value;
            }
        }

        [DefaultValue("totalCellStyle")]
        [LocalizedDescription("LD_TotalCellStyleName")]
        [Category("Appearance")]
        public string TotalCellStyleName
        {
            get
            {
                // Has its own built-in "totalCellStyle" and does not fall back to CellStyleName.
                if (this.totalCellStyleName.Length != 0)
                {
                    return this.totalCellStyleName;
                }
                return this.UsingDefaultStyleName ? "totalCellStyle" : string.Empty;
            }
            set
            {
                this.totalCellStyleName = value;
            }
        }

        private string statusBarStyleName
        {
            get
            {
                object result = this.ViewState["statusBarStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["statusBarStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_StatusBarStyleName")]
        [DefaultValue("statusBarStyle")]
        [Category("Appearance")]
        public string StatusBarStyleName
        {
            get
            {
                // Usual resolution with "statusBarStyle" as the built-in name.
                if (this.statusBarStyleName.Length != 0)
                {
                    return this.statusBarStyleName;
                }
                return this.UsingDefaultStyleName ? "statusBarStyle" : string.Empty;
            }
            set
            {
                this.statusBarStyleName = value;
            }
        }

        private string selectedRowStyleName
        {
            get
            {
                object result = this.ViewState["selectedRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["selectedRowStyleName"] = value;
            }
        }

        [Category("Appearance")]
        [LocalizedDescription("LD_SelectedRowStyleName")]
        [DefaultValue("rowStyle")]
        public string SelectedRowStyleName
        {
            get
            {
                // No fallback: returns whatever was stored, or an empty string when unset,
                // regardless of UsingDefaultStyleName.
                return this.selectedRowStyleName;
            }
            set
            {
                this.selectedRowStyleName = value;
            }
        }

        private string selectedCellStyleName
        {
            get
            {
                object result = this.ViewState["selectedCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["selectedCellStyleName"] = value;
            }
        }

        [DefaultValue("selectedCellStyle")]
        [LocalizedDescription("LD_SelectedCellStyleName")]
        [Category("Appearance")]
        public string SelectedCellStyleName
        {
            get
            {
                // Usual resolution with "selectedCellStyle" as the built-in name; independent of
                // SelectedRowStyleName.
                if (this.selectedCellStyleName.Length != 0)
                {
                    return this.selectedCellStyleName;
                }
                return this.UsingDefaultStyleName ? "selectedCellStyle" : string.Empty;
            }
            set
            {
                this.selectedCellStyleName = value;
            }
        }

        private string activeCellStyleName
        {
            get
            {
                object result = this.ViewState["activeCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["activeCellStyleName"] = value;
            }
        }

        [DefaultValue("activeCellStyle")]
        [Category("Appearance")]
        [LocalizedDescription("LD_ActiveCellStyleName")]
        public string ActiveCellStyleName
        {
            get
            {
                // Usual resolution with "activeCellStyle"; stored separately from ActiveCellColor,
                // so both can be in effect at once.
                if (this.activeCellStyleName.Length != 0)
                {
                    return this.activeCellStyleName;
                }
                return this.UsingDefaultStyleName ? "activeCellStyle" : string.Empty;
            }
            set
            {
                this.activeCellStyleName = value;
            }
        }

        private string disabledCellStyleName
        {
            get
            {
                object result = this.ViewState["disabledCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["disabledCellStyleName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the path of the img
        /// </summary>
        public string ImgPath
        {
            // Kept in ViewState, so a path assigned once is still there after postbacks without
            // being set again.
            get
            {
                object result = this.ViewState["ImgPath"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["ImgPath"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the path of the CSS file
        /// </summary>
        public string CssPath
        {
            // ViewState-backed like ImgPath; empty when the key is absent.
            get
            {
                object result = this.ViewState["CssPath"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["CssPath"] = value;
            }
        }
        [Category("Appearance")]
        [LocalizedDescription("LD_DisabledCellStyleName")]
        [DefaultValue("disabledCellStyle")]
        public string DisabledCellStyleName
        {
            get
            {
                // Usual resolution with "disabledCellStyle" as the built-in name.
                if (this.disabledCellStyleName.Length != 0)
                {
                    return this.disabledCellStyleName;
                }
                return this.UsingDefaultStyleName ? "disabledCellStyle" : string.Empty;
            }
            set
            {
                this.disabledCellStyleName = value;
            }
        }

        private string mouseOverRowStyleName
        {
            get
            {
                object result = this.ViewState["mouseOverRowStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["mouseOverRowStyleName"] = value;
            }
        }

        [LocalizedDescription("LD_MouseOverRowStyleName")]
        [DefaultValue("rowStyle")]
        [Category("Appearance")]
        public string MouseOverRowStyleName
        {
            get
            {
                // No fallback, like SelectedRowStyleName: empty until a name is stored.
                return this.mouseOverRowStyleName;
            }
            set
            {
                this.mouseOverRowStyleName = value;
            }
        }

        private string mouseOverCellStyleName
        {
            get
            {
                object result = this.ViewState["mouseOverCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["mouseOverCellStyleName"] = value;
            }
        }

        [Category("Appearance")]
        [LocalizedDescription("LD_MouseOverCellStyleName")]
        [DefaultValue("mouseOverCellStyle")]
        public string MouseOverCellStyleName
        {
            get
            {
                // Usual resolution with "mouseOverCellStyle" as the built-in name.
                if (this.mouseOverCellStyleName.Length != 0)
                {
                    return this.mouseOverCellStyleName;
                }
                return this.UsingDefaultStyleName ? "mouseOverCellStyle" : string.Empty;
            }
            set
            {
                this.mouseOverCellStyleName = value;
            }
        }

        private string dragOverCellStyleName
        {
            get
            {
                object result = this.ViewState["dragOverCellStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["dragOverCellStyleName"] = value;
            }
        }

        [Category("Appearance")]
        [LocalizedDescription("LD_DragOverCellStyleName")]
        [DefaultValue("dragOverCellStyle")]
        public string DragOverCellStyleName
        {
            get
            {
                // Same resolution as the others, only written with an explicit else; built-in name
                // is "dragOverCellStyle".
                if (this.dragOverCellStyleName.Length != 0)
                {
                    return this.dragOverCellStyleName;
                }
                else
                {
                    return this.UsingDefaultStyleName ? "dragOverCellStyle" : string.Empty;
                }
            }
            set
            {
                this.dragOverCellStyleName = value;
            }
        }

        private string gridStyleName
        {
            get
            {
                object result = this.ViewState["gridStyleName"];
                return result == null ? string.Empty : (string)result;
            }
            set
            {
                this.ViewState["gridStyleName"] = value;
            }
        }

        [DefaultValue("smartGrid")]
        [LocalizedDescription("LD_GridStyleName")]
        [Category("Appearance")]
        public string GridStyleName
        {
            get
            {
                // Usual resolution with "smartGrid" as the built-in name.
                if (this.gridStyleName.Length != 0)
                {
                    return this.gridStyleName;
                }
                return this.UsingDefaultStyleName ? "smartGrid" : string.Empty;
            }
            set
            {
                this.gridStyleName = value;
            }
        }

        /// <summary>
        /// Unlike the other raw style properties, this returns "pagerStyle" rather than an empty
        /// string when the key is absent.
        /// </summary>
        private string pagerStyleName
        {
            get
            {
                object result = this.ViewState["pagerStyleName"];
                return result == null ? "pagerStyle" : (string)result;
            }
            set
            {
                this.ViewState["pagerStyleName"] = value;
            }
        }

        [DefaultValue("pagerStyle")]
        [LocalizedCategory("LC_Paging")]
        [LocalizedDescription("LD_PagerStyleName")]
        public string PagerStyleName
        {
            get
            {
                // Because the raw value is already "pagerStyle" when unset, UsingDefaultStyleName
                // only matters after an empty string is explicitly stored: then true gives
                // "pagerStyle" again and false gives empty. When nothing is stored the result is
                // "pagerStyle" even with the flag false.
                if (this.pagerStyleName.Length != 0)
                {
                    return this.pagerStyleName;
                }
                return this.UsingDefaultStyleName ? "pagerStyle" : string.Empty;
            }
            set
            {
                this.pagerStyleName = value;
            }
        }

        [LocalizedCategory("LC_Paging")]
        [DefaultValue(HorizontalAlign.Right)]
        [LocalizedDescription("LD_PagerHorizontalAlign")]
        public HorizontalAlign PagerHorizontalAlign
        {
            // Uses the aliased HorizontalAlign type, not the one from System.Web; Right when
            // unset.
            get
            {
                object result = this.ViewState["PagerHorizontalAlign"];
                return result == null ? HorizontalAlign.Right : (HorizontalAlign)result;
            }
            set
            {
                this.ViewState["PagerHorizontalAlign"] = value;
            }
        }

        [LocalizedDescription("LD_PagerPosition")]
        [DefaultValue(PagerPosition.Bottom)]
        [LocalizedCategory("LC_Paging")]
        public PagerPosition PagerPosition
        {
            get
            {
                // Bottom when the key is absent.
                object result = this.ViewState["PagerPosition"];
                return result == null ? PagerPosition.Bottom : (PagerPosition)result;
            }
            set
            {
                this.ViewState["PagerPosition"] = value;
            }
        }

        /// <summary>
        /// Key is spelled "PagerLinkDisabledStyleName" with a capital P, and like pagerStyleName it
        /// yields a non-empty default when absent.
        /// </summary>
        private string pagerLinkDisabledStyleName
        {
            get
            {
                object result = this.ViewState["PagerLinkDisabledStyleName"];
                return result == null ? "pagerLinkDisabledStyle" : (string)result;
            }
            set
            {
                this.ViewState["PagerLinkDisabledStyleName"] = value;
            }
        }

        [LocalizedCategory("LC_Paging")]
        [DefaultValue("pagerLinkDisabledStyle")]
        [LocalizedDescription("LD_PagerLinkDisabledStyleName")]
        public string PagerLinkDisabledStyleName
        {
            get
            {
                // Same pattern as PagerStyleName: unset gives "pagerLinkDisabledStyle" whatever
                // the flag, and only an explicitly stored empty string lets UsingDefaultStyleName
                // false produce empty.
                if (this.pagerLinkDisabledStyleName.Length != 0)
                {
                    return this.pagerLinkDisabledStyleName;
                }
                return this.UsingDefaultStyleName ? "pagerLinkDisabledStyle" : string.Empty;
            }
            set
            {
                this.pagerLinkDisabledStyleName = value;
            }
        }

        public int ScrollBarRowCount
        {
            get
            {
                // Only the exact sentinel -1 defers to RowCount. Example: never set returns
                // RowCount; set to 10 returns 10; set back to -1 returns RowCount again; any other
                // value, including other negatives, is returned as stored.
                if (this.scrollBarRowCount == -1)
                    return this.RowCount;
                else
                    return this.scrollBarRowCount;
            }
            set
            {
                this.scrollBarRowCount = value;
            }
        }

        public bool EnableQuickPageMode
        {
            // Field-backed, so the value lasts only for this instance and must be set again on
            // each request if needed.
            get
            {
                return this.enableQuickPageMode;
            }
            set
            {
                this.enableQuickPageMode = value;
            }
        }


    }
}
