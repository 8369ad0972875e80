/*
 * Backs a formula-editing user control: it fills a function-type list and a function-definition
 * list from XML strings set by the host, renders them with a formula text area and inline client
 * script, and answers client callbacks. Page_Load turns the XML properties and resource texts into
 * protected fields, and the render method in the ASP subclass writes those fields into the page,
 * so the host must set FuncTypeXML, FuncDefinitionXML and CanFuncTypeVisible before the load runs.
 * Callbacks arrive as "type:query" strings. RaiseCallbackEvent stores the two parts in fields, and
 * GetCallbackResult then dispatches on the type to one of three host-supplied handlers, returning
 * JSON or a "true"/"false" string. The delegates and enum at the end define the handler shapes and
 * callback type names.
 */
namespace Ufida.T.EAP.Formula {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Implements ICallbackEventHandler so the inline script can reach the server without a full
    /// postback. The three private delegate fields hold the host's handlers that each callback type
    /// forwards to. The control fields below are assigned by the builder methods of the ASP
    /// subclass before Page_Load runs.
    /// </summary>
    public class Formula_Control : System.Web.UI.UserControl, System.Web.UI.ICallbackEventHandler {
        
        /// <summary>
        /// The rendered script reads this box's client value right before issuing the callback
        /// whose result goes to ReceiveServerDataSecond.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtInputOrSelectCode;
        
        protected System.Web.UI.WebControls.ListBox funcTypeList;
        
        protected System.Web.UI.WebControls.ListBox funcDefinitionList;
        
        protected System.Web.UI.WebControls.Label txtFunc;
        
        protected System.Web.UI.WebControls.Label txtFuncFormat;
        
        protected System.Web.UI.WebControls.Label txtDes;
        
        protected System.Web.UI.HtmlControls.HtmlTextArea formulaBox;
        
        /// <summary>
        /// JSON of the "formula" table, written unescaped into the inline script at render; it
        /// stays null, and writes nothing, when FuncDefinitionXML is empty.
        /// </summary>
        protected string funcListJson;
        
        /// <summary>
        /// Details of the selected definition row, written into the lblFunc, lblFuncFormat, lblDes
        /// cells and the example area at render; they stay empty when no row carries a select
        /// value.
        /// </summary>
        protected string lblFunc = string.Empty;
        
        protected string lblFuncFormat = string.Empty;
        
        protected string lblDes = string.Empty;
        
        protected string lblHelp = string.Empty;
        
        protected string lblExample = string.Empty;
        
        /// <summary>
        /// Resource texts loaded in Page_Load; a failed lookup leaves that title and every later
        /// one in the sequence empty.
        /// </summary>
        protected string title97 = string.Empty;
        
        protected string title1004 = string.Empty;
        
        protected string title98 = string.Empty;
        
        protected string title99 = string.Empty;
        
        protected string title100 = string.Empty;
        
        protected string title101 = string.Empty;
        
        protected string title102 = string.Empty;
        
        /// <summary>
        /// Raw attribute text inserted inside three td tags at render, so it must remain valid
        /// markup for an opening tag.
        /// </summary>
        protected string visibleSet = string.Empty;
        
        /// <summary>
        /// Set in Page_Load and used by the render method to emit callback references, so rendering
        /// depends on Page_Load having run first.
        /// </summary>
        protected System.Web.UI.ClientScriptManager ClientScript;
        
        /// <summary>
        /// GetCallbackResult calls these fields directly, so the host must subscribe a handler for
        /// each callback type it expects before such a callback arrives.
        /// </summary>
        private Formula_FuncSearchEventHandler funcSearchEventHandlerLocal;
        
        private Formula_VerifyFormulaEventHandler verifyFormulaEventHandlerLocal;
        
        private Formula_ClickFuncTypeEventHandler clickFuncTypeEventHandlerLocal;
        
        private string _funcTypeXML;
        
        private string _funcDefinitionXML;
        
        /// <summary>
        /// Backs CanFuncTypeVisible; false (the default) collapses the type list and its columns.
        /// </summary>
        private bool _visible;
        
        /// <summary>
        /// These two fields carry the parsed callback argument from RaiseCallbackEvent to
        /// GetCallbackResult within the same request.
        /// </summary>
        private string queryString;
        
        private string eventType;
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// The add and remove accessors update the backing field with Interlocked.CompareExchange
        /// in a retry loop instead of a lock. Each pass recombines from the value last returned by
        /// the exchange until the loop's exit test passes.
        /// </summary>
        public event Formula_FuncSearchEventHandler funcSearchEventHandler {
            add {
                Formula_FuncSearchEventHandler oldHandler;
                Formula_FuncSearchEventHandler newHandler;
                oldHandler = this.funcSearchEventHandlerLocal;
                do {
                    newHandler = ((Formula_FuncSearchEventHandler)(Delegate.Combine(oldHandler, value)));
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.funcSearchEventHandlerLocal, newHandler, oldHandler);
                }
                while ((oldHandler != newHandler));
            }
            remove {
                Formula_FuncSearchEventHandler oldHandler;
                Formula_FuncSearchEventHandler newHandler;
                oldHandler = this.funcSearchEventHandlerLocal;
                do {
                    newHandler = ((Formula_FuncSearchEventHandler)(Delegate.Remove(oldHandler, value)));
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.funcSearchEventHandlerLocal, newHandler, oldHandler);
                }
                while ((oldHandler != newHandler));
            }
        }
        
        /// <summary>
        /// Uses the same CompareExchange loop as funcSearchEventHandler, applied to the verify
        /// handler field.
        /// </summary>
        public event Formula_VerifyFormulaEventHandler verifyFormulaEventHandler {
            add {
                Formula_VerifyFormulaEventHandler oldHandler;
                Formula_VerifyFormulaEventHandler newHandler;
                oldHandler = this.verifyFormulaEventHandlerLocal;
                do {
                    newHandler = ((Formula_VerifyFormulaEventHandler)(Delegate.Combine(oldHandler, value)));
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.verifyFormulaEventHandlerLocal, newHandler, oldHandler);
                }
                while ((oldHandler != newHandler));
            }
            remove {
                Formula_VerifyFormulaEventHandler oldHandler;
                Formula_VerifyFormulaEventHandler newHandler;
                oldHandler = this.verifyFormulaEventHandlerLocal;
                do {
                    newHandler = ((Formula_VerifyFormulaEventHandler)(Delegate.Remove(oldHandler, value)));
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.verifyFormulaEventHandlerLocal, newHandler, oldHandler);
                }
                while ((oldHandler != newHandler));
            }
        }
        
        /// <summary>
        /// Uses the same CompareExchange loop as funcSearchEventHandler, applied to the type-click
        /// handler field.
        /// </summary>
        public event Formula_ClickFuncTypeEventHandler clickFuncTypeEventHandler {
            add {
                Formula_ClickFuncTypeEventHandler oldHandler;
                Formula_ClickFuncTypeEventHandler newHandler;
                oldHandler = this.clickFuncTypeEventHandlerLocal;
                do {
                    newHandler = ((Formula_ClickFuncTypeEventHandler)(Delegate.Combine(oldHandler, value)));
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.clickFuncTypeEventHandlerLocal, newHandler, oldHandler);
                }
                while ((oldHandler != newHandler));
            }
            remove {
                Formula_ClickFuncTypeEventHandler oldHandler;
                Formula_ClickFuncTypeEventHandler newHandler;
                oldHandler = this.clickFuncTypeEventHandlerLocal;
                do {
                    newHandler = ((Formula_ClickFuncTypeEventHandler)(Delegate.Remove(oldHandler, value)));
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.clickFuncTypeEventHandlerLocal, newHandler, oldHandler);
                }
                while ((oldHandler != newHandler));
            }
        }

        /// <summary>
        /// Builds both lists, wires their client events and loads label texts. It runs before
        /// render, so everything it sets into fields is what the page shows.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            ClientScript = this.Page.ClientScript;
            // With the type list visible, its columns get a fixed size and border class, and the
            // list is filled. Otherwise the list is shrunk to zero pixels and its columns to zero
            // width, and it is never filled.
            if (_visible) {
                visibleSet = ("style=\"width: 168px; height: 300px\"  class=\"typetd Border_EE\"");
                GetFuncTypeList();
            } else {
                this.funcTypeList.Width = Unit.Pixel(0);
                this.funcTypeList.Height = Unit.Pixel(0);
                visibleSet = " style=\"width:0px;\" ";
            }
            // The definition list is filled whatever the visibility, so funcListJson and the lbl
            // fields are available in both cases.
            GetFuncDefinitionList();
            // Change and double-click both pass the selected option's value, which is the type id
            // from the XML, to the client function CallServer.
            this.funcTypeList.Attributes["onchange"] = "CallServer(this.options[selectedIndex].value)";
            this.funcTypeList.Attributes["ondblclick"] = "CallServer(this.options[selectedIndex].value)";
            this.funcDefinitionList.Attributes["onchange"] = "Show(this,\'click\')";
            this.funcDefinitionList.Attributes["ondblclick"] = "Show(this,\'dbclick\')";
            // Any missing resource makes ToString throw, and the exception is swallowed. The
            // titles assigned before that point keep their values, and because the three label
            // texts are set last, the labels keep their built-in texts.
            try {
                title97 = GetGlobalResourceObject("FormReport","FP0097").ToString();
                title98 = GetGlobalResourceObject("FormReport","FP0098").ToString();
                title99 = GetGlobalResourceObject("FormReport","FP0099").ToString();
                title100 = GetGlobalResourceObject("FormReport","FP0100").ToString();
                title101 = GetGlobalResourceObject("FormReport","FP0101").ToString();
                title102 = GetGlobalResourceObject("FormReport","FP0102").ToString();
                title1004 = GetGlobalResourceObject("FormReport","FPTool0004").ToString();
                this.txtFunc.Text = title98;
                this.txtFuncFormat.Text = title99;
                this.txtDes.Text = title100;
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Reads the "formulaType" table and adds one item per row, with "name" as text and "id" as
        /// value. It returns without touching the list when the XML is empty or has no such table.
        /// </summary>
        public void GetFuncTypeList() {
            if (string.IsNullOrEmpty(FuncTypeXML)) {
                return;
            }
            // The list is cleared only after the empty check, so an empty FuncTypeXML leaves any
            // existing items in place.
            this.funcTypeList.Items.Clear();
            DataSet ds = CXmlToDataSet(FuncTypeXML);
            System.Data.DataTable dt = ds.Tables["formulaType"];
            if ((dt == null)) {
                return;
            }
            for (int i = 0; (i < dt.Rows.Count); i = (i + 1)) {
                ListItem item = new ListItem(dt.Rows[i]["name"].ToString(), dt.Rows[i]["id"].ToString());
                this.funcTypeList.Items.Add(item);
                // "select" is optional here. Any non-empty value marks the item selected, so "1",
                // "true" and "no" all select it.
                if ((dt.Columns.Contains("select") && (dt.Rows[i]["select"] != null) 
                            && (string.IsNullOrEmpty(dt.Rows[i]["select"].ToString()) == false))) {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Reads the "formula" table into the definition list, records the selected row's details
        /// and stores the table as JSON for the client script.
        /// </summary>
        public void GetFuncDefinitionList() {
            if (string.IsNullOrEmpty(FuncDefinitionXML)) {
                return;
            }
            this.funcDefinitionList.Items.Clear();
            DataSet ds = CXmlToDataSet(FuncDefinitionXML);
            // A parse failure gives an empty DataSet from CXmlToDataSet, so this check also covers
            // malformed XML.
            if ((ds.Tables.Count == 0)) {
                return;
            }
            System.Data.DataTable dt = ds.Tables["formula"];
            string strFuncName = string.Empty;
            for (int i = 0; (i < dt.Rows.Count); i = (i + 1)) {
                // Item text is title followed by name in brackets; title "Sum" with name "SUM"
                // gives "Sum[SUM]", and the value is the row's id.
                strFuncName = (dt.Rows[i]["title"].ToString() + ("[" 
                            + (dt.Rows[i]["name"].ToString() + "]")));
                ListItem item = new ListItem(strFuncName, dt.Rows[i]["id"].ToString());
                this.funcDefinitionList.Items.Add(item);
                // Unlike the type list, this reads "select" without first checking the column
                // exists, so the definition XML is expected to carry it, along with func, format,
                // description and Example.
                if (((dt.Rows[i]["select"] != null) 
                            && (string.IsNullOrEmpty(dt.Rows[i]["select"].ToString()) == false))) {
                    if ((dt.Rows[i]["referenceurl"] != null)) {
                        string.IsNullOrEmpty(dt.Rows[i]["referenceurl"].ToString());
                    }
                    item.Selected = true;
                    // When several rows are selected, each one overwrites these fields, so the
                    // last selected row's details are the ones shown.
                    lblFunc = dt.Rows[i]["func"].ToString();
                    lblFuncFormat = dt.Rows[i]["format"].ToString();
                    lblDes = dt.Rows[i]["description"].ToString();
                    lblExample = dt.Rows[i]["Example"].ToString();
                }
            }
            // The XML is parsed a second time here to build the JSON, instead of reusing dt.
            funcListJson = XmlToJson(FuncDefinitionXML);
        }

        /// <summary>
        /// Returns null for null or empty input and an empty DataSet when reading fails, so callers
        /// that test only Tables.Count still see failures as "no tables".
        /// </summary>
        public DataSet CXmlToDataSet(string xmlStr) {
            if ((string.IsNullOrEmpty(xmlStr) == false)) {
                System.IO.StringReader strReader = null;
                System.Xml.XmlTextReader xmlReader = null;
                try {
                    DataSet ds = new DataSet();
                    strReader = new System.IO.StringReader(xmlStr);
                    xmlReader = new System.Xml.XmlTextReader(strReader);
                    // A null resolver stops the reader from loading external resources referenced
                    // by the XML while ReadXml runs.
                    xmlReader.XmlResolver = null;
                    ds.ReadXml(xmlReader);
                    return ds;
                }
                catch (System.Exception ) {
                    // Swallowing the error makes malformed XML look like a document with no
                    // tables.
                    return new DataSet();
                }
                finally {
                    // Both readers are closed only when the XmlTextReader was created; if the
                    // failure happened before that point, only a StringReader may exist, and it is
                    // left to collection.
                    if ((xmlReader != null)) {
                        xmlReader.Close();
                        strReader.Close();
                        strReader.Dispose();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for empty input. Otherwise it returns DtToJSON of the "formula" table,
        /// which is an empty string when that table is absent or the XML fails to parse.
        /// </summary>
        public string XmlToJson(string funcXml) {
            string output = null;
            if (string.IsNullOrEmpty(funcXml)) {
                return output;
            }
            DataSet ds = CXmlToDataSet(funcXml);
            System.Data.DataTable dt = ds.Tables["formula"];
            output = DtToJSON(dt);
            return output;
        }

        /// <summary>
        /// Builds JSON by hand with every value as a string. A table "formula" with columns id and
        /// name and one row (1, SUM) produces {"formula":[{"id":"1","name":"SUM"}]}.
        /// </summary>
        public string DtToJSON(System.Data.DataTable dt) {
            string output = string.Empty;
            if ((dt == null)) {
                return string.Empty;
            }
            System.Text.StringBuilder json = new System.Text.StringBuilder();
            json.Append("{\"");
            // The table name becomes the single top-level key, so the client reads the rows under
            // "formula".
            json.Append(dt.TableName.ToString());
            json.Append("\":[");
            for (int i = 0; (i < dt.Rows.Count); i = (i + 1)) {
                json.Append("{");
                for (int j = 0; (j < dt.Columns.Count); j = (j + 1)) {
                    json.Append("\"");
                    json.Append(dt.Columns[j].ColumnName);
                    json.Append("\":\"");
                    // DBNull converts to an empty string here, so missing cells come out as "".
                    output = dt.Rows[i][j].ToString();
                    // HtmlEncode is applied because the JSON is written straight into page script.
                    // It escapes characters such as < and quotes, so "a<b" becomes "a&lt;b". The
                    // client has to decode it to get back the original text.
                    output = Server.HtmlEncode(output);
                    json.Append(output);
                    json.Append("\",");
                }
                // Drops the comma after the row's last value before closing the row, turning
                // ..."SUM", into ..."SUM"}.
                json.Remove((json.Length - 1), 1);
                json.Append("},");
            }
            // Drops the comma after the last row before closing the array and object.
            json.Remove((json.Length - 1), 1);
            json.Append("]");
            json.Append("}");
            return json.ToString();
        }

        /// <summary>
        /// Raw XML for the type list; it must be set before Page_Load, which is the only place it
        /// is read for rendering.
        /// </summary>
        public string FuncTypeXML {
            get {
                return this._funcTypeXML;
            }
            set {
                this._funcTypeXML = value;
            }
        }

        /// <summary>
        /// Raw XML for the definition list; it must be set before Page_Load, which reads it to fill
        /// the list and funcListJson.
        /// </summary>
        public string FuncDefinitionXML {
            get {
                return this._funcDefinitionXML;
            }
            set {
                this._funcDefinitionXML = value;
            }
        }

        /// <summary>
        /// Controls whether the type list is filled and shown; it must be set before Page_Load
        /// reads it.
        /// </summary>
        public bool CanFuncTypeVisible {
            get {
                return _visible;
            }
            set {
                _visible = value;
            }
        }

        /// <summary>
        /// Gives host script the rendered id of the formula text area, the same id the inline
        /// script uses.
        /// </summary>
        public string CurrentFormulaTextId {
            get {
                return this.formulaBox.ClientID;
            }
        }

        /// <summary>
        /// Reads and writes the text area's value directly, so a posted value is available after
        /// the control loads its post data.
        /// </summary>
        public string FormulaText {
            get {
                return this.formulaBox.Value;
            }
            set {
                this.formulaBox.Value = value;
            }
        }

        /// <summary>
        /// Matches eventType against the CallType names, ignoring case, so "funcType" and
        /// "FUNCTYPE" both pick the type handler. An unrecognised type, the unhandled Start name or
        /// a null type from an empty argument falls through and returns null.
        /// </summary>
        public string GetCallbackResult() {
            if ((string.Compare(eventType, CallType.FuncType.ToString(), System.StringComparison.OrdinalIgnoreCase) == 0)) {
                // The type handler receives the clicked type id and returns definition XML, which
                // goes back to the client as JSON in the same format as funcListJson.
                return XmlToJson(this.clickFuncTypeEventHandlerLocal(queryString));
            }
            else {
                if ((string.Compare(eventType, CallType.Search.ToString(), System.StringComparison.OrdinalIgnoreCase) == 0)) {
                    // The search handler's array must hold the definition XML at index 1. Only
                    // that element is used, and funcListJson is updated to match the search
                    // result.
                    string[] s = this.funcSearchEventHandlerLocal(queryString);
                    funcListJson = XmlToJson(s[1]);
                    return XmlToJson(s[1]);
                }
                else {
                    if ((string.Compare(eventType, CallType.Verify.ToString(), System.StringComparison.OrdinalIgnoreCase) == 0)) {
                        // The verify handler's bool becomes the literal string "true" or "false"
                        // for the client's ReceiveValidate function.
                        if (this.verifyFormulaEventHandlerLocal(queryString)) {
                            return "true";
                        }
                        else {
                            return "false";
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The runtime calls this before GetCallbackResult in the same request. An empty argument
        /// returns early and leaves both fields unset, so GetCallbackResult then returns null.
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument) {
            string[] parts = null;
            if ((eventArgument != string.Empty)) {
                // Splitting into at most two parts keeps later colons in the query:
                // "Verify:IF(a:b)" gives type "Verify" and query "IF(a:b)". The argument is
                // expected to contain a colon so that the second part exists.
                parts = eventArgument.Split(new char[] {
                        ':'}, 2);
            }
            else {
                return;
            }
            eventType = parts[0];
            queryString = parts[1];
        }
    }
}


#pragma warning disable 1591

namespace ASP {
    /// <summary>
    /// tufo_formreport_control_control_ascx 的控件实例化类。
    /// </summary>
    public class tufo_formreport_control_control_ascx : Ufida.T.EAP.Formula.Formula_Control {
        
        /// <summary>
        /// The string resource is read once per type and shared by all instances; the flag records
        /// that the read has happened.
        /// </summary>
        private static bool __initialized;
        
        private static object __stringResource;
        
        /// <summary>
        /// 系统自动初始化网站文档中声明的控制件实例。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        public tufo_formreport_control_control_ascx() {
            // Anchors relative paths in the control to its virtual location.
            this.AppRelativeVirtualPath = "~/TUFO/FormReport/control/Control.ascx";
            // Only the first instance reads the resource, and later instances reuse the static
            // copy.
            if ((global::ASP.tufo_formreport_control_control_ascx.__initialized == false)) {
                global::ASP.tufo_formreport_control_control_ascx.__stringResource = this.ReadStringResource();
                global::ASP.tufo_formreport_control_control_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private System.Web.UI.WebControls.TextBox __BuildControltxtInputOrSelectCode() {
            System.Web.UI.WebControls.TextBox __ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtInputOrSelectCode = @__ctrl;
            // Applies any theme skin from the page before the explicit settings below, so those
            // settings take precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtInputOrSelectCode";
            @__ctrl.CssClass = "search";
            // Client input is capped at 20 characters.
            @__ctrl.MaxLength = 20;
            return @__ctrl;
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private System.Web.UI.WebControls.ListBox __BuildControlfuncTypeList() {
            System.Web.UI.WebControls.ListBox __ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListBox();
            this.funcTypeList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "funcTypeList";
            @__ctrl.CssClass = "selectType";
            return @__ctrl;
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private System.Web.UI.WebControls.ListBox __BuildControlfuncDefinitionList() {
            System.Web.UI.WebControls.ListBox __ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListBox();
            this.funcDefinitionList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "funcDefinitionList";
            @__ctrl.CssClass = "selectFun";
            return @__ctrl;
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private System.Web.UI.WebControls.Label __BuildControltxtFunc() {
            System.Web.UI.WebControls.Label __ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.txtFunc = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtFunc";
            // Built-in text that Page_Load replaces with the FP0098 resource when every lookup
            // succeeds.
            @__ctrl.Text = "函数功能:";
            return @__ctrl;
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private System.Web.UI.WebControls.Label __BuildControltxtFuncFormat() {
            System.Web.UI.WebControls.Label __ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.txtFuncFormat = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtFuncFormat";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("valign", "top");
            // Built-in text that Page_Load replaces with the FP0099 resource when every lookup
            // succeeds.
            @__ctrl.Text = "函数格式:";
            return @__ctrl;
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private System.Web.UI.WebControls.Label __BuildControltxtDes() {
            System.Web.UI.WebControls.Label __ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.txtDes = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtDes";
            // Built-in text that Page_Load replaces with the FP0100 resource when every lookup
            // succeeds.
            @__ctrl.Text = "函数说明:";
            return @__ctrl;
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private System.Web.UI.HtmlControls.HtmlTextArea __BuildControlformulaBox() {
            System.Web.UI.HtmlControls.HtmlTextArea __ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTextArea();
            // The text area is the target of most inline script, which finds it by ClientID rather
            // than by the ID set here.
            this.formulaBox = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "inputFormula");
            // An explicit height and width in the style attribute set the visible size in addition
            // to the three rows.
            @__ctrl.Rows = 3;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ondblclick", "this.focus();");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 80px; width: 600px");
            // The client handlers below track the cursor position on every focus, key, click,
            // select and mouse event, and on blur they trim the text and validate it.
            @__ctrl.ID = "formulaBox";
            @__ctrl.Name = "formulaBox";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onblur", "this.value=new $T.Util().Trim(this.value);validate(this.value)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onfocus", "TraceCursorPosition(this)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "TraceCursorPosition(this)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "TraceCursorPosition(this)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onselect", "TraceCursorPosition(this)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onmouseover", "TraceCursorPosition(this)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onmousedown", "TraceCursorPosition(this)");
            return @__ctrl;
        }
        
        /// <summary>
        /// 初始化控件的 Web 窗体控件树。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        private void __BuildControlTree(global::ASP.tufo_formreport_control_control_ascx __ctrl) {
            // The children are added in this order, and the render method reaches them by index: 0
            // search box, 1 type list, 2 definition list, 3–5 labels, 6 formula box. Reordering
            // these lines changes what each index renders.
            System.Web.UI.WebControls.TextBox @__ctrl4 = this.__BuildControltxtInputOrSelectCode();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.ListBox @__ctrl6 = this.__BuildControlfuncTypeList();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.ListBox @__ctrl7 = this.__BuildControlfuncDefinitionList();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.Label @__ctrl9 = this.__BuildControltxtFunc();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.Label @__ctrl11 = this.__BuildControltxtFuncFormat();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.WebControls.Label @__ctrl13 = this.__BuildControltxtDes();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl18 = this.__BuildControlformulaBox();
            @__parser.AddParsedSubObject(@__ctrl18);
            // Rendering goes through __Render__control1 instead of the default child rendering,
            // which places the children between static markup.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// 呈现控件的 Web 窗体控件树。
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(__w, 0, 1546, false);
            // The JSON is inserted into script unescaped; its values were already HTML-encoded by
            // DtToJSON.
            __w.Write(this.funcListJson);
            this.WriteUTF8ResourceString(__w, 1546, 393, false);
            __w.Write(this.funcDefinitionList.ClientID);
            this.WriteUTF8ResourceString(__w, 1939, 1349, false);
            // Emits a client call that sends the script variable str to RaiseCallbackEvent and
            // routes the result to ReceiveServerData. Two later references route to
            // ReceiveServerDataSecond and ReceiveValidate.
            __w.Write(this.ClientScript.GetCallbackEventReference(this, "str", "ReceiveServerData", null));
            this.WriteUTF8ResourceString(__w, 3288, 2886, false);
            __w.Write(this.formulaBox.ClientID);
            this.WriteUTF8ResourceString(__w, 6174, 347, false);
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").value=objCurrent.name+\"()\";\r\n            }\r\n            else\r\n            {\r\n                " +
                    "document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            this.WriteUTF8ResourceString(__w, 6521, 428, true);
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").value=formulaText+objCurrent.name+\"()\";\r\n            }\r\n            else\r\n           " +
                    " {\r\n                document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            this.WriteUTF8ResourceString(__w, 6949, 519, true);
            __w.Write(this.funcDefinitionList.ClientID);
            this.WriteUTF8ResourceString(__w, 7468, 600, false);
            __w.Write(this.formulaBox.ClientID);
            this.WriteUTF8ResourceString(__w, 8068, 503, true);
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").value = val;\r\n        document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            this.WriteUTF8ResourceString(__w, 8571, 278, false);
            __w.Write(this.funcDefinitionList.ClientID);
            this.WriteUTF8ResourceString(__w, 8849, 3161, false);
            __w.Write(this.txtInputOrSelectCode.ClientID);
            __w.Write("\").value\r\n    \r\n    ");
            __w.Write(this.ClientScript.GetCallbackEventReference(this, "str", "ReceiveServerDataSecond", null));
            this.WriteUTF8ResourceString(__w, 12010, 289, true);
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").focus();};\r\n                ToAlert=1;\r\n            }\r\n            document.getElement" +
                    "ById(\"");
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").focus();\r\n            return true;\r\n        }\r\n        else\r\n        {\r\n            if" +
                    "(ToAlert==1)\r\n            {\r\n                Talert(UIPGetResouce(\"FormReport\",\"F" +
                    "P0113\"),5);\r\n                clickok=function(){document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").focus();};\r\n            ToAlert=1;\r\n        }\r\n        document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").focus();\r\n            return false;\r\n        }\r\n    }\r\n\r\n    ///公式校验\r\n    funct" +
                    "ion Call() \r\n    {    \r\n        var temp=document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").value;\r\n    if(temp.length<1)\r\n    {\r\n        Talert(UIPGetResouce(\"FormReport\",\"FP" +
                    "0151\"),5);\r\n        clickok=function(){document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            // The verify call builds str as the verify type name, a colon and the formula text,
            // which is the format RaiseCallbackEvent splits.
            __w.Write("\").focus();};\r\n        return false;\r\n    }\r\n    else\r\n    {\r\n        var str = objCall" +
                    "Type._Verify+\":\" + document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").value;\r\n        if(str.length<1)\r\n        {\r\n            Talert(UIPGetResouce(\"Form" +
                    "Report\",\"FP0151\"),5);\r\n            clickok=function(){document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").focus();};\r\n            return false;\r\n        }\r\n        else\r\n        {\r\n        " +
                    "    var flag=");
            __w.Write(this.ClientScript.GetCallbackEventReference(this, "str", "ReceiveValidate", null));
            __w.Write(";\r\n        }\r\n    }\r\n    \r\n    document.getElementById(\"");
            __w.Write(this.formulaBox.ClientID);
            __w.Write("\").focus();\r\n}\r\n\r\nfunction SetSymbol(symbol)\r\n{\r\n    var formulaObj=\"");
            __w.Write(this.formulaBox.ClientID);
            this.WriteUTF8ResourceString(__w, 12299, 3475, false);
            __w.Write(this.title97);
            __w.Write(": &nbsp;");
            // Index 0 is the search box, matching the order set in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n            &nbsp;&nbsp;&nbsp;\r\n            <input type=\"button\" class=\"btn_normal\" " +
                    "onmouseover=\"this.className=\'btn_hover\'\"\r\n                onmouseout=\"this.className=" +
                    "\'btn_normal\'\" onmousedown=\"this.className=\'btn_normal\'\"\r\n                value=\"");
            __w.Write(this.title1004);
            __w.Write("\" onclick=\"CallBack()\" />\r\n        </td>\r\n    </tr>\r\n    <tr style=\"height: 300px" +
                    "\">\r\n        <td align=\"left\" valign=\"top\"\r\n            ");
            // visibleSet goes inside the opening td tag, so its attribute text must stay well
            // formed.
            __w.Write(this.visibleSet);
            __w.Write(">\r\n            <span style=\"border: 1px solid #F9F9F9;margin-left: 0px; float: left; ma" +
                    "rgin-top: 5px\">\r\n                ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n            </span>\r\n        </td>\r\n        <td align=\"left\" valign=\"top\"  ");
            __w.Write(this.visibleSet);
            __w.Write(">\r\n            <span style=\"border: 0px solid #F9F9F9; position: inherit; margin-top: 5p" +
                    "x; float: left;\">\r\n                ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n            </span>\r\n        </td>\r\n        <td align=\"left\" valign=\"top\" bgcolo" +
                    "r=\"#F9F9F9\" style=\"height: 300px; overflow: hidden\"\r\n            ");
            __w.Write(this.visibleSet);
            this.WriteUTF8ResourceString(__w, 15774, 363, true);
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td id=\"lblFunc" +
                    "\">\r\n                                    ");
            // The selected definition's details are written as raw text into their cells.
            __w.Write(this.lblFunc);
            this.WriteUTF8ResourceString(__w, 16137, 450, true);
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td id=\"lblFun" +
                    "cFormat\">\r\n                                    ");
            __w.Write(this.lblFuncFormat);
            this.WriteUTF8ResourceString(__w, 16587, 449, true);
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td id=\"lblDes" +
                    "\">\r\n                                    ");
            __w.Write(this.lblDes);
            this.WriteUTF8ResourceString(__w, 17036, 561, false);
            __w.Write(this.lblExample);
            this.WriteUTF8ResourceString(__w, 17597, 2642, false);
            parameterContainer.Controls[6].RenderControl(__w);
            this.WriteUTF8ResourceString(__w, 20239, 352, true);
            __w.Write(this.title102);
            this.WriteUTF8ResourceString(__w, 20591, 804, true);
            __w.Write(this.funcDefinitionList.ClientID);
            this.WriteUTF8ResourceString(__w, 21395, 761, true);
        }
        
        /// <summary>
        /// 系统在初始化请求处理时调用的方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()] // HACK: Make debugger skip this method
        protected override void FrameworkInitialize() {
            // The resource pointer must be set before the tree is built, because rendering reads
            // static markup from that resource.
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.tufo_formreport_control_control_ascx.__stringResource, 0);
            this.__BuildControlTree(this);
        }
    }
}


namespace __ASP {
    
    /// <summary>
    /// FastObjectFactory_app_web_control_ascx_7a7a0133 class.
    /// </summary>
    internal class FastObjectFactory_app_web_control_ascx_7a7a0133 {
        
        /// <summary>
        /// The constructor is private, so instances of the control are created only through the
        /// static Create method.
        /// </summary>
        private FastObjectFactory_app_web_control_ascx_7a7a0133() {
        }
        
        /// <summary>
        /// Create ASP.tufo_formreport_control_control_ascx instance.
        /// </summary>
        private static object Create_ASP_tufo_formreport_control_control_ascx() {
            // Each call returns a fresh control instance.
            return new global::ASP.tufo_formreport_control_control_ascx();
        }
    }
}
#pragma warning restore 1591


namespace Ufida.T.EAP.Formula
{
    /// <summary>
    /// Receives the clicked type id and returns definition XML with a "formula" table.
    /// </summary>
    public delegate string Formula_ClickFuncTypeEventHandler(object id);
    
    /// <summary>
    /// Receives the search text and returns an array whose index 1 holds definition XML.
    /// </summary>
    public delegate string[] Formula_FuncSearchEventHandler(string nameOrTitile);

    /// <summary>
    /// Receives the formula text; the result becomes "true" or "false" for the client.
    /// </summary>
    public delegate System.Boolean Formula_VerifyFormulaEventHandler(string formula);
    
    /// <summary>
    /// Member names, not values, are what travel in callbacks: FuncType=1, Search=2, Verify=3,
    /// Start=4, and GetCallbackResult compares ToString() names. Renaming a member changes what the
    /// client must send.
    /// </summary>
    public  enum CallType
    { FuncType = 1, Search, Verify, Start };
}
