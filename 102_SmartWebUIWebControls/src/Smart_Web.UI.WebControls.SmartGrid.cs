/*
 * Holds part of a grid web control: its settings, how its column layout survives postbacks, and
 * the script it adds to the page. Most settings are stored in ViewState under their own names and
 * fall back to a fixed default when no entry exists. Client event settings are plain strings that
 * are empty when unset. Column collections are created on first use, and header XML is parsed once
 * and cached. SaveViewState packs a seven-slot array that LoadViewState unpacks by position,
 * rebuilding columns from a text layout before applying their saved state. OnPreRender registers a
 * submit check and shared script blocks once per page.
 */
using System;
using System.Web;
using System.Collections;
using System.IO;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System.Text;
using System.ComponentModel;
using Lanmeria.EAP.TSystem.Web.Database;
using Lanmeria.EAP.TSystem.Common;
using Lanmeria.EAP.TSystem.Common.Resource;
using Lanmeria.EAP.TSystem.Serialization;
namespace Smart.Web.UI.WebControls
{
	public partial class SmartGrid : WebControl,IPostBackDataHandler
	{
		#region SmartGridParser解析赋值

		#region Behavior

		/// <summary>
		/// Defaults to new Unit(24), which is 24 pixels, and so agrees with the DefaultValue
		/// attribute.
		/// </summary>
		[LocalizedCategory("LC_Paging"),
		DefaultValue(typeof(Unit),"24"),
		LocalizedDescription("LD_PagerHeight")]
		public Unit PagerHeight
		{
			get {
				object o = this.ViewState["PagerHeight"];
				if (o == null) {
					return new Unit(24);
				}
				return (Unit) o;
			}
			set {
				// Only the number is checked, not the unit type, so -1% throws while 0px is
				// accepted. Nothing is written to ViewState when the value is rejected.
				if( value.Value < 0 ) {
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["PagerHeight"] = value;
			}
		}


		/// <summary>
		/// Returns a fixed inline style string. It is not read from ViewState, so every instance
		/// gets the same text.
		/// </summary>
		private string DefaultGridCss() {
			return "BORDER-RIGHT: #aca899 1px solid; BORDER-TOP: #aca899 1px solid; BORDER-LEFT: #aca899 1px solid; BORDER-BOTTOM: #aca899 1px solid; scrollBarBannerColor: #ECE9D8";
		}

		private string DefaultCellCss() {
			return  "BORDER-RIGHT: #ece9d8 1px solid; BORDER-TOP: #ece9d8 0px solid; FONT-SIZE: 9pt; BORDER-LEFT: #ece9d8 0px solid; BORDER-BOTTOM: #ece9d8 1px solid; HEIGHT: 24px; BACKGROUND-COLOR: white";
		}

		/// <summary>
		/// Returns an empty string, as DefaultHeadRowCss also does.
		/// </summary>
		private string DefaultRowCss() {
			return "";
		}

		private string DefaultHeadRowCss() {
			return "";
		}

		private string DefaultHeadCellCss() {
			return "BORDER-RIGHT: #aca899 1px solid; BORDER-TOP: white 1px solid; FONT-WEIGHT: normal; FONT-SIZE: 9pt; BACKGROUND: #ece9d8; BORDER-LEFT: white 1px solid; COLOR: #000000; BORDER-BOTTOM: #aca899 1px solid; FONT-FAMILY: Verdana; TEXT-ALIGN: center";
		}

		private string DefaultRowHeaderCellCss() {
			// Row header cells reuse the head cell style, so a change to DefaultHeadCellCss
			// changes both.
			return DefaultHeadCellCss();
		}

		private string DefaultStatusCss() {
			// Besides ordinary colour and font keys, the string packs keys such as addEnableImg
			// with relative image paths, in the same key: value; form as the CSS entries.
			return "FONT-SIZE: 9pt; BORDER-LEFT-COLOR: #aca899; BORDER-BOTTOM-COLOR: #aca899; BORDER-TOP-COLOR: #aca899; BACKGROUND-COLOR: #ece9d8; BORDER-RIGHT-COLOR: #aca899; addEnableImg: img/Add.gif; addDisabledImg: img/add-d.gif; deleteEnableImg: img/Delete.gif; deleteDisabledImg: img/Delete_d.gif; cancelEnableImg: img/Cancel.gif; cancelDisabledImg: img/Cancel_d.gif; buttonshadow: #aca899; buttonhighlight: white";
		}

		[Category("Behavior"),
		DefaultValue(false),
		LocalizedDescription("LD_AllowLoadOnDemand")]
		public bool AllowLoadOnDemand {
			// A missing entry reads as false. The other boolean settings in this file use the same
			// pattern.
			get {
				object o= ViewState["AllowLoadOnDemand"];
				return (o != null && ((Boolean)o));
			}
			set {
				ViewState["AllowLoadOnDemand"]=value;
			}

		}

		public string ContainerID {
			// Empty when unset. OnPreRender writes this text into the submit script as a bare
			// identifier, not a quoted string, so it must name a client-side variable. When it is
			// empty the call becomes prepareData().
			get {
				object o= ViewState["ContainerID"];
				return o == null ? string.Empty : (string)o;
			}
			set {
				ViewState["ContainerID"]=value;
			}

		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnLoadOnDemand")]
		public string OnLoadOnDemand {
			// Holds script text or a function name for the client. Unset reads as an empty string,
			// as do the other client event strings in this file.
			get {
				object o= ViewState["OnLoadOnDemand"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnLoadOnDemand"] = value;
			}
		}

		[Category("Behavior"),
		DefaultValue(false),
		LocalizedDescription("LD_GridSizeable")]
		public bool GridSizeable {
			get {
				object o= ViewState["GridSizeable"];
				return (o != null && ((Boolean)o));
			}
			set {
				ViewState["GridSizeable"]=value;
			}
		}

		[Category("Behavior"),
		DefaultValue(false),
		LocalizedDescription("LD_AllowSorting")]
		public bool AllowSorting {
			get {
				object o = ViewState["AllowSorting"];
				return (o != null && ((Boolean)o));
			}
			set {
				ViewState["AllowSorting"]=value;
			}
		}

		[Category("Behavior"),
		DefaultValue(false),
		LocalizedDescription("LD_ColumnMovable")]
		public bool ColumnMovable {
			get {
				object o = ViewState["ColumnMovable"];
				return (o != null && ((Boolean)o));
			}
			set {
				ViewState["ColumnMovable"]=value;
			}
		}

		[Category("Behavior"),
		DefaultValue(false),
		LocalizedDescription("LD_ColumnSizeable")]
		public bool ColumnSizeable {
			get {
				object o = ViewState["ColumnSizeable"];
				return (o != null && ((Boolean)o));
			}
			set {
				ViewState["ColumnSizeable"]=value;
			}
		}

		[Category("Behavior"),
		DefaultValue(false),
		LocalizedDescription("LD_AddCopyData")]
		public bool AddCopyData {
			get {
				object o= ViewState["AddCopyData"];
				return (o != null && ((Boolean)o));
			}
			set {
				ViewState["AddCopyData"]=value;
			}

		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowAdding")]
		public string OnRowAdding {
			get {
				object o= ViewState["OnRowAdding"];
				return(o == null)?string.Empty : (string)o;
			}
			set {
				ViewState["OnRowAdding"]=value;
			}

		}

		/// <summary>
		/// Has no designer attributes, unlike its neighbours, but follows the same rule: empty when
		/// unset.
		/// </summary>
		public string ClientRuntimePath {
			get {
				object o= ViewState["ClientRuntimePath"];
				return (o == null) ? string.Empty : (string)o ;
			}
			set {
				ViewState["ClientRuntimePath"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnCheckNullRow")]
		public string OnCheckNullRow
		{
			get {
				object o= ViewState["OnCheckNullRow"];
				return(o == null)? string.Empty : (string)o;
			}
			set {
				ViewState["OnCheckNullRow"]=value;
			}

		}
		#endregion

		[Category("Behavior"),
		DefaultValue(ActiveMode.Edit),
		LocalizedDescription("LD_ActiveMode")]
		public ActiveMode ActiveMode
		{
			get {
				object o= ViewState["ActiveMode"];
				// An unset entry reads as ActiveMode.Edit, matching the DefaultValue attribute.
				return (o == null) ? ActiveMode.Edit : (ActiveMode) o;
			}
			set {
				ViewState["ActiveMode"]=value;
			}
		}

		#region Server Events

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowAdded")]
		public string OnRowAdded {
			get {
				object o= ViewState["OnRowAdded"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnRowAdded"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowDeleting")]
		public string OnRowDeleting {
			get {
				object o = ViewState["OnRowDeleting"];
				return (o == null) ? string.Empty : (string)o ;
			}
			set {
				ViewState["OnRowDeleting"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnEnterRow")]
		public string OnEnterRow {
			get {
				object o= ViewState["OnEnterRow"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnEnterRow"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowDataCheck")]
		public string OnRowDataCheck {
			get {
				object o= ViewState["OnRowDataCheck"];
				return(o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnRowDataCheck"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowDeleted")]
		public string OnRowDeleted {
			get {
				object o= ViewState["OnRowDeleted"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnRowDeleted"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnColTotal")]
		public string OnColTotal {
			get {
				object o= ViewState["OnColTotal"];
				return(o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnColTotal"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowDblClicked")]
		public string OnRowDblClicked {
			get {
				object o= ViewState["OnRowDblClicked"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnRowDblClicked"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowClicked")]
		public string OnRowClicked {
			get {
				object o= ViewState["OnRowClicked"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnRowClicked"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowReturnKeyStroked")]
		public string OnRowReturnKeyStroked {
			get {
				object o= ViewState["OnRowReturnKeyStroked"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnRowReturnKeyStroked"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnRowRightButtonUp")]
		public string OnRowRightButtonUp {
			get {
				object o= ViewState["OnRowRightButtonUp"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnRowRightButtonUp"]=value;
			}
		}

		[LocalizedCategory("LC_ClientEvents"),
		DefaultValue(""),
		LocalizedDescription("LD_OnCustomSearch")]
		public string OnCustomSearch {
			get {
				object o= ViewState["OnCustomSearch"];
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				ViewState["OnCustomSearch"]=value;
			}
		}

		[Category("Behavior"),
		DefaultValue(SearchOption.Client),
		LocalizedDescription("LD_SearchOption")]
		public SearchOption SearchOption
		{
			get {
				object o= ViewState["SearchOption"];
				// An unset entry reads as SearchOption.Client.
				return (o == null) ? SearchOption.Client : (SearchOption)o;
			}
			set {
				ViewState["SearchOption"]=value;
			}
		}
		#endregion

		#region Columns

		[PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_Columns")]
		public SmartGridColumnCollection Columns
		{
			get
			{
				// The field is created on first access with an empty list. If view state tracking
				// has already begun, the new collection starts tracking at once, so later changes
				// are marked dirty and saved.
				if ( columns == null )
				{
					columns = new SmartGridColumnCollection(this, new ArrayList());
					if ( IsTrackingViewState )
						((IStateManager)columns).TrackViewState();
				}

				return columns;
			}
		}
		#endregion

		#region FrozenColumns
		[PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_FrozenColumns")]
		public SmartGridColumnCollection FrozenColumns
		{
			get
			{
				// Same lazy creation as Columns, kept separate so frozen columns save and restore
				// on their own.
				if ( frozenColumns == null )
				{
					frozenColumns = new SmartGridColumnCollection(this, new ArrayList());
					if ( IsTrackingViewState )
						((IStateManager)frozenColumns).TrackViewState();
				}
				return frozenColumns;
			}
		}

		private System.Xml.XmlElement SmartFrozenExtraHead {
			get {
				// Parses FrozenMultirowHeaderXml on first use and caches its root element. When
				// the text is null or empty the cache stays null, and the check runs again on
				// every access. Malformed text makes LoadXml throw an XmlException.
				if ( frozenMultirowHeaderXml == null ) {
					String xmlText = FrozenMultirowHeaderXml;
					if( xmlText != null && xmlText.Length > 0 ) {
						XmlDocument xmlDoc = new XmlDocument();
						xmlDoc.LoadXml(xmlText);
						frozenMultirowHeaderXml=xmlDoc.DocumentElement;
					}
				}
				return frozenMultirowHeaderXml;
			}
		}

		[Category("Behavior"),
		DefaultValue(""),
		LocalizedDescription("LD_FrozenMultirowHeaderXml")]
		public string FrozenMultirowHeaderXml {
			get {
				object o= ViewState["FrozenMultirowHeaderXml"];
				// Returns null when unset, unlike MultirowHeaderXml, which returns an empty
				// string.
				return (o == null) ? null : (string)o;
			}
			set {
				// The value is parsed before anything is stored, so malformed XML throws and
				// leaves ViewState unchanged. A null value fails at value.Length in the same way.
				// An empty string clears the cached element.
				if ( value.Length > 0 ) {
					XmlDocument xmlDoc=new XmlDocument();
					xmlDoc.LoadXml(value);
					frozenMultirowHeaderXml=xmlDoc.DocumentElement;
				}	
				else
					frozenMultirowHeaderXml=null;
				
				// Stored after parsing, so the cached element and the ViewState text describe the
				// same header.
				ViewState["FrozenMultirowHeaderXml"]=value;
			}
		}
		#endregion

		#region MultirowHeaderXml
		private System.Xml.XmlElement SmartMultirowHeaderXml{
			get {
				// Same cache-on-first-read as SmartFrozenExtraHead, but for the non-frozen header.
				if ( multirowHeaderXml == null ) {
					String xmlText = MultirowHeaderXml;
					if( xmlText != null && xmlText.Length > 0 ) {
						XmlDocument xmlDoc=new XmlDocument();
						xmlDoc.LoadXml(xmlText);
						multirowHeaderXml = xmlDoc.DocumentElement;
					}
				}
				return multirowHeaderXml;
			}
		}

		[Category("Behavior"),
		DefaultValue(""),
		LocalizedDescription("LD_MultirowHeaderXml")]
		public string MultirowHeaderXml {
			get {
				object o= ViewState["MultirowHeaderXml"];
				// Unset reads as an empty string, which SmartMultirowHeaderXml treats the same as
				// no header.
				return (o == null) ? string.Empty : (string)o;
			}
			set {
				// Parsing here refreshes the cache. Without it, SmartMultirowHeaderXml would keep
				// returning the element parsed from an older value.
				if ( value.Length > 0 ) {
					XmlDocument xmlDoc=new XmlDocument();
					xmlDoc.LoadXml(value);
					multirowHeaderXml=xmlDoc.DocumentElement;
				}	
				else
					multirowHeaderXml=null;
				
				ViewState["MultirowHeaderXml"]=value;
			}
		}
		#endregion

		#endregion

		#region ClientID
		/// <summary>
		/// Example: a base ClientID of Grid1 gives Grid1_div. The scripts built in OnPreRender
		/// refer to the grid by this suffixed name.
		/// </summary>
		public override string ClientID{
			get {
				//因为后面要加上div后缀
				return (base.ClientID+"_div");
			}
		}
		#endregion

		#region CalcFrozenWidth
		private Unit CalcFrozenWidth() {
			// Adds the numeric widths of the row header, the select column and each visible frozen
			// column. The unit type is simply that of the last part added, with no conversion.
			// Example: 20px + 24px + a visible 100px column gives Unit(144, Pixel). With no parts
			// the result is 0 pixels.
			double width = 0;
			UnitType type = UnitType.Pixel;
			if( RowHeaderVisible ) {
				width += RowHeaderWidth.Value;
				type = RowHeaderWidth.Type;
			}
			if( SelectColumnVisible ) {
				width += SelectColumnWidth.Value;
				type = SelectColumnWidth.Type;
			}
			foreach( SmartGridColumn column in FrozenColumns ) {
				if( column.Visible ) {
					width += column.Width.Value;
					type = column.Width.Type;
				}
			}

			return new Unit(width,type);
		}
		#endregion

		#region CalcExtraRowCount
		private int CalcExtraRowCount() {
			// Returns the larger of the two headers' child node counts. Example: a frozen header
			// with 2 children and a main header with 3 gives 3; with neither header the result is
			// 0. ChildNodes also counts non-element children such as comments.
			int count = 0;
			if ( SmartFrozenExtraHead!=null ) {
				count = SmartFrozenExtraHead.ChildNodes.Count;
			}
			if ( this.SmartMultirowHeaderXml!=null ){
				if ( SmartMultirowHeaderXml.ChildNodes.Count>count ) {
					count = SmartMultirowHeaderXml.ChildNodes.Count;
				}
			}

			return count;
		}
		#endregion

		#region StatusBarHeight
		[Category("Layout"),
		DefaultValue(typeof(Unit),"24"),
		LocalizedDescription("LD_StatusBarHeight")]
		public Unit StatusBarHeight
		{
			// Same rules as PagerHeight: defaults to 24 pixels, and negative values are rejected.
			get {
				object o = this.ViewState["StatusBarHeight"];
				if (o == null) {
					return new Unit(24);
				}
				return (Unit) o;
			}
			set {
				if( value.Value < 0 ) {
					throw new ArgumentOutOfRangeException("value");
				}
				this.ViewState["StatusBarHeight"] = value;
			}
		}
		#endregion

		#region TotalRowVisible

		[Category("Display"),
		DefaultValue(false),
		LocalizedDescription("LD_TotalRowVisible")]
		public bool TotalRowVisible
		{
			get {
				object o = this.ViewState["TotalRowVisible"];
				// Unset reads as false.
				return (o != null && ((Boolean)o));
			}
			set {
				this.ViewState["TotalRowVisible"] = value;
			}
		}
		#endregion

		#region BuildDesignStyle - 设计时生成Style属性

		private string BuildDesignStyle() {
			// Joins each Style key and value as key:value; so width 100px and height 50px give
			// width:100px;height:50px; in the order the keys enumerate. With no styles the result
			// is an empty string.
			StringBuilder sb = new StringBuilder();
			System.Collections.IEnumerator ie = Style.Keys.GetEnumerator();
			while(ie.MoveNext()) {
				sb.Append(ie.Current.ToString() + ":" + Style[ie.Current.ToString()] + ";");
			}
			return sb.ToString();
		}
		#endregion

		#region TagKey
		protected override HtmlTextWriterTag TagKey
		{
			//重写 TagKey 
			get
			{
				// The control's outer element is a div.
				return HtmlTextWriterTag.Div;
			}
		}
		#endregion

		#region CreateChildControls
		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			// Reads the field directly rather than the Columns property, so the check does not
			// create an empty collection. Columns are generated only when none exist.
			if ( columns == null || columns.Count == 0 )
				CreateAutoGeneratedColumns();
		}
		#endregion

		#region IsRegistClientResScript
		public bool IsRegistClientResScript
		{
			// Kept in a field, not ViewState, so a value set on one request does not carry over to
			// the postback. The same holds for IsRegistSubmitStatement.
			get { return isRegistClientResScript; }
			set { isRegistClientResScript = value; }
		}
		#endregion

		#region IsRegistSubmitStatement
		public bool IsRegistSubmitStatement
		{
			get { return isRegistSubmitStatement; }
			set { isRegistSubmitStatement = value; }
		}
		#endregion

		#region OnPreRender
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);

			// The submit check is registered only when there is a page, the control is enabled and
			// the flag is set. GetPostBackEventReference's result is discarded; the call makes the
			// page emit its postback script.
			if(Page != null&&this.Enabled&&this.IsRegistSubmitStatement)
			{
				Page.GetPostBackEventReference(this);
				// Example with ClientID Grid1_div and ContainerID Form1: if Grid1_div exists, has
				// prepareData, and Grid1_div.prepareData(Form1) returns false, the script sets
				// window.SubmitStatement to false and cancels the submit.
				Page.RegisterOnSubmitStatement(UniqueID, ";if(" + ClientID + "&&typeof(" + ClientID + ".prepareData)!='undefined'&&!" + ClientID + ".prepareData(" + ContainerID + ")){window.SubmitStatement = false;return false;};");
			}

			// The message block is needed only when the grid can edit or load on demand. Its fixed
			// key keeps it to one copy per page, however many grids register it.
			if (!ReadOnly || AllowLoadOnDemand) {
				if ( this.IsRegistClientResScript
					&& ! Page.IsClientScriptBlockRegistered("SmartGridJSP") ) {
					StringBuilder sb = new StringBuilder();
					sb.Append("<script language=\"javascript\">\r\n");
					// Resource text is placed between double quotes as is, so it must contain no
					// double quote or line break for the script to stay valid.
					sb.Append("var SG_ConfirmDelete = \"" + SR.GetString("LP_ConfirmDelete") + "\";\r\n");
					sb.Append("var SG_NotNull =\"" + SR.GetString("LP_NotNull") + "\";\r\n");
					sb.Append("var SG_NotExist =\"" + SR.GetString("LP_NotExist") + "\";\r\n");
					sb.Append("var SG_LoadOnDemand=\"" + SR.GetString("LP_LoadOnDemand") + "\";\r\n");
					sb.Append("</script>");
					Page.RegisterClientScriptBlock("SmartGridJSP",sb.ToString());
				}
			}

			// This block does not depend on ReadOnly, only on the flag, and its own key keeps it
			// to one copy per page.
			if (IsRegistClientResScript
				&& !Page.IsClientScriptBlockRegistered("SmartGridFormat")) {
				StringBuilder sb=new StringBuilder();
				sb.Append("<script language=\"javascript\">\r\n");
				sb.Append("var SG_NUMLIST=\"" + SR.GetString("SG_NumList") + "\";\r\n");
				sb.Append("var SG_RMBLIST=\"" + SR.GetString("SG_RMBList") + "\";\r\n");
				sb.Append("var SG_RMB=\"" + SR.GetString("SG_RMB") + "\";\r\n");
				sb.Append("var SG_LING=\"" + SR.GetString("SG_Ling") + "\";\r\n");
				sb.Append("var SG_YI=\"" + SR.GetString("SG_Yi") + "\";\r\n");
				sb.Append("var SG_WAN=\"" + SR.GetString("SG_Wan") + "\";\r\n");
				sb.Append("var SG_YUAN=\"" + SR.GetString("SG_Yuan") + "\";\r\n");
				sb.Append("var SG_ZHENG=\"" + SR.GetString("SG_Zheng") + "\";\r\n");
				sb.Append("</script>\r\n");
				Page.RegisterClientScriptBlock("SmartGridFormat", sb.ToString());
			}
		}
		#endregion

		#region SaveViewState
		protected override object SaveViewState()
		{
			// The base state is captured first. The steps below only add the grid's own data to
			// the array.
			object baseState = base.SaveViewState();

			//如果是隐藏的，就选将数据暂存，方便呈现以及控制逻辑

			if ( !Visible ) {
				// A hidden grid still needs columns to save, so they are generated here when none
				// exist.
				if ( columns == null || columns.Count == 0 )
					CreateAutoGeneratedColumns();
			}


			// Going through the properties creates empty collections if needed. Empty collections
			// make SaveColumns return null, which LoadViewState then skips.
			object columnsState = SaveColumns(this.Columns);
			object frozenColumnsState = SaveColumns(this.FrozenColumns);

			object columnsModifiedState = Columns != null ? ((IStateManager)Columns).SaveViewState() : null;
			object frozenColumnsModifiedState = FrozenColumns != null ? ((IStateManager)FrozenColumns).SaveViewState() : null;
			
			object originalValuesState = null;
			object dataXmlState = null;

			// The original values and the data XML are saved only while the grid is hidden. The
			// XML is carried as text from OuterXml and GetDataXml.
			if ( !Visible ) {
				if ( originalValuesXml!= null ) {
					originalValuesState = this.originalValuesXml.OuterXml;
				}

				dataXmlState = GetDataXml();

			}
			// Seven slots, always in this order: base state, the column and frozen-column layout
			// strings, the column and frozen-column state, then the originalValuesXml XML and the data XML. The
			// last two are filled only while the grid is hidden. LoadViewState reads by position,
			// so the order here and there must match.
			return new object[]{baseState,columnsState,frozenColumnsState,columnsModifiedState,frozenColumnsModifiedState,originalValuesState,dataXmlState};
		}
		#endregion

		#region SaveColumns

		/// <summary>
		/// Builds index:typeFullName:ColumnName:assemblyFullName for each column and joins the
		/// entries with $. Example: 0:A.B:Name:Asm$1:A.C:Price:Asm. The trailing $ is removed, and
		/// an empty collection gives null. Column names must not contain : or $, or RestoreColumns
		/// will split them wrongly.
		/// </summary>
		private object SaveColumns(SmartGridColumnCollection columns) {
			StringBuilder sb = new StringBuilder();
			int count = columns.Count;
			for ( int i = 0; i<count; i++ ) {
				SmartGridColumn column = columns[i];
				Type type = column.GetType();
				sb.Append(i.ToString() + ":" + type.ToString() + ":" + column.ColumnName +  ":" + type.Assembly.FullName + "$");
			}
			if ( sb.Length > 0 ) {
				//去掉最后一个分隔符
				sb.Remove(sb.Length-1,1);
				return sb.ToString();
			}
			return null;
		}
		#endregion

		#region RestoreColumns
		private void RestoreColumns(object savedState, SmartGridColumnCollection columns) {
			if ( savedState != null ) {
				// Splits the layout string back into entries and fields. Field 2 is the column
				// name, used to find a column that already exists.
				String [] columnStates = ((string)savedState).Split('$');
				int count = columnStates.Length;
				for ( int i = 0; i<count; i++ ) {
					String [] columnstate = columnStates[i].Split(':');
					SmartGridColumn column =
						columns.FromColumnName(columnstate[2]);
					if ( column == null ) {
						// The index field equals the loop position, because SaveColumns wrote i.
						int index = int.Parse(columnstate[0]);
						// Type.GetType with a name that has no assembly part finds only types in
						// the calling assembly or the core library. Otherwise the column is
						// created from the saved assembly name and unwrapped from the returned
						// handle.
						Type type = Type.GetType(columnstate[1]);
						if ( type != null ) {
							column = (SmartGridColumn)Activator.CreateInstance(type);
						}
						else
						{
							System.Runtime.Remoting.ObjectHandle h = Activator.CreateInstance(columnstate[3],columnstate[1]);
							column = (SmartGridColumn)(h.Unwrap());

						}
						// The name is set before tracking starts, so it is not recorded as a
						// change in the column's own state; the layout string already carries it.
						column.ColumnName = columnstate[2];
						((IStateManager)column).TrackViewState();
						columns.AddAt(index,column);
					}
					else {
						//判断要插入的列是否已经处于指定的位置
						if( columns.IndexOf(column) != i ) {
							columns.AddAt(i, column);
						}
					}
				}
			}
		}
		#endregion

		#region LoadViewState
		protected override void LoadViewState(object savedState)
		{
			// Slots are read in the order SaveViewState wrote them. The layout is restored before
			// column state is loaded, so each saved state is applied to a column that already
			// exists.
			if (savedState != null ) {
				object[] myState = (object[])savedState;

				if (myState[0] != null)
					base.LoadViewState(myState[0]);

				if (myState[1] != null)
					RestoreColumns(myState[1],this.Columns);

				if ( myState[2] != null )
					RestoreColumns(myState[2],this.FrozenColumns);

				if (myState[3] != null)
					((IStateManager)Columns).LoadViewState(myState[3]);

				if (myState[4] != null)
					((IStateManager)FrozenColumns).LoadViewState(myState[4]);

				if (!Visible) {

					// One XmlDocument is reused. Loading the data XML replaces the document that
					// originalValuesXml came from, but originalValuesXml keeps its own element reference.
					XmlDocument xmlDoc = new XmlDocument();
					// The saved original values are loaded first and their root is kept in
					// originalValuesXml.
					if(myState[5]!=null){
						xmlDoc.LoadXml((string) myState[5]);
						this.originalValuesXml = xmlDoc.DocumentElement;
					}

					if(myState[6]!=null){
						xmlDoc.LoadXml((string) myState[6]);
						// The saved data XML is passed whole to ParseDataFromClient, the same
						// method that receives client data.
						ParseDataFromClient(xmlDoc);
					}

				}
			}
		}
		#endregion

		#region HasPositionStyle
		//判断是否有Position样式
		private bool HasPositionStyle() {
			// Checks the keys of Attributes.CssStyle, comparing in lower case, so Position and
			// POSITION also return true.
			CssStyleCollection styles = Attributes.CssStyle;
			foreach( string item in styles.Keys ) {
				string key = item;
				string lowerKey = key.ToLower();
				if( lowerKey == "position" ) {
					return true;
				}
			}
			return false;
		}
		#endregion

		#region AddAttributesToRender
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			// The base attributes are written first, then the three helper steps run in this fixed
			// order.
			base.AddAttributesToRender(writer);
			RenderAttributes(writer);
			RawAttributesToMiddle();
			ConcatMiddleToRawAttributes(writer);
		}
		#endregion
	}
}
