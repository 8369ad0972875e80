/*
 * Hosts a formula-picking guide inside a web page. On load it configures a reference combo box
 * over formula records, loads localized captions and registers the class with AjaxPro, so client
 * script can call LoadTreeNodes and GetFormula. Formula lists arrive as XML strings through
 * FuncDefinitionXML. CXmlToDataSet parses them into a DataSet, GetFuncDefinitionList turns them
 * into list box items, and XmlToJson with DtToJSON turns them into a JSON string. Client callbacks
 * go through ICallbackEventHandler: RaiseCallbackEvent splits the argument into eventType and
 * queryString, and GetCallbackResult, which ASP.NET calls afterwards, hands queryString to one of
 * three events the host subscribes to. LoadTreeNodes builds one level of a category tree at a time
 * and can add formulas as leaf children of their categories.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Ufida.T.EAP.Aop;
using Ufida.T.BAP.Web.Base;
using AjaxPro;
using System.Text;
using System.Data;
using System.Xml;
using System.Web;
using System.IO;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using System.Web.UI;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Voucher.WebController;
using Ufida.T.EAP.Voucher.WebComponent;
using System.Collections.Generic;
using Ufida.T.UIP.Base;


namespace Ufida.T.EAP.Formula
{
    /// <summary>
    /// AjaxPro exposes the [AjaxMethod] members to client script under the TFGuide namespace;
    /// InitAjax must also register the type for those calls to resolve.
    /// </summary>
    [AjaxPro.AjaxNamespaceAttribute("TFGuide")]
    public class Formula_Guide : System.Web.UI.UserControl, ICallbackEventHandler
    {
        /// <summary>
        /// Page_Load points this combo box's DropDownPanelID at "Guider_rcbAccountList" and gives
        /// rcbAccountList the matching column list.
        /// </summary>
        protected Ufida.T.EAP.WebControls.RefComboBox txtInputOrSelectCode;
        protected Ufida.T.EAP.WebControls.DropDownGrid rcbAccountList;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.ListBox funcDefinitionList;
        protected System.Web.UI.HtmlControls.HtmlTextArea formulaBox;
        protected System.Web.UI.WebControls.Label txtFunc;
        protected System.Web.UI.WebControls.Label txtFuncFormat;
        protected System.Web.UI.WebControls.Label txtDes;
        protected System.Web.UI.ClientScriptManager ClientScript;

        /// <summary>
        /// Filled by GetFuncDefinitionList from the row whose select value is non-empty; they stay
        /// empty when no row is marked.
        /// </summary>
        protected string lblFunc = string.Empty;
        protected string lblFuncFormat = string.Empty;
        protected string lblDes = string.Empty;
        protected string lblHelp = string.Empty;
        protected string lblExample = string.Empty;

        /// <summary>
        /// Localized captions read in Page_Load from the FormReport resource set; title1004 takes
        /// key FPTool0004, and each of the others takes the FP00nn key with its own number.
        /// </summary>
        protected string title97 = string.Empty;
        protected string title1004 = string.Empty;
        protected string title98 = string.Empty;
        protected string title99 = string.Empty;
        protected string title100 = string.Empty;
        protected string title101 = string.Empty;
        protected string title102 = string.Empty;

        /// <summary>
        /// 控件是否显示
        /// </summary>
        protected string visibleSet = string.Empty;

        protected string __DefalutSelFormula = string.Empty;
        protected string _NodeList = string.Empty;

        /// <summary>
        /// 页面个性化对象声明
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            // Hides the base member and casts the context profile, so a configured profile that is
            // not a DefaultProfile makes this getter throw InvalidCastException.
            get
            {
                return (System.Web.Profile.DefaultProfile)this.Context.Profile;
            }
        }
        /// <summary>
        /// ApplicationInstance
        /// </summary>
        protected new HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// 函数搜索事件
        /// </summary>
        public event Formula_FuncSearchEventHandler funcSearchEventHandler;
        /// <summary>
        /// 公式校验事件
        /// </summary>
        public event Formula_VerifyFormulaEventHandler verifyFormulaEventHandler;

        /// <summary>
        /// Raised by GetCallbackResult for FuncType callbacks; the string it returns goes through
        /// XmlToJson, so it must be XML with formula elements for the result to hold any rows.
        /// </summary>
        public event Formula_ClickFuncTypeEventHandler clickFuncTypeEventHandler; 

        /// <summary>
        /// Runs on every request, callbacks included. It wires the client handlers, disables
        /// caching, configures the combo box from the drop-down column cache, loads captions and
        /// registers for AjaxPro last.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ClientScript = this.Page.ClientScript;
            // Both events call the client Show function, passing 'click' or 'dbclick' so the
            // script can tell a selection change from a double-click.
            this.funcDefinitionList.Attributes["onchange"] = "Show(this,'click')";
            this.funcDefinitionList.Attributes["ondblclick"] = "Show(this,'dbclick')";
         
            this.InitForm();
            this.txtInputOrSelectCode.RefDataSource = "RefReportFormulaOtherDTO";

            txtInputOrSelectCode.ShowComboButton = true;
            txtInputOrSelectCode.ShowRefButton = false;
            this.txtInputOrSelectCode.RenderInitScript = true;
            txtInputOrSelectCode.RefObject = "ReportFormulaOtherDTO";
            txtInputOrSelectCode.AllowAdd = false;
            this.txtInputOrSelectCode.AutoLoadData = true;
            this.txtInputOrSelectCode.AddExtendAttribute("fieldType", "DTO");

            // The combo box lists its rows in the grid rendered under the client id
            // Guider_rcbAccountList, with RefDropDownGridWidth set to 425.
            this.txtInputOrSelectCode.DropDownPanelID = "Guider_rcbAccountList";
            this.txtInputOrSelectCode.DropDownStyle = Ufida.T.EAP.WebControls.EnumDropDownStyle.EditableList;
            this.txtInputOrSelectCode.AddExtendAttribute("RefDropDownGridWidth", "425");

            // 放入表参照向下增长的搜索字段列表
            this.txtInputOrSelectCode.AddExtendAttribute("RefSearchField", "FormulaName,FormulaTitle");

            Dictionary<string, string> allRefDropDownFields = null;
            Dictionary<string, string> refDropDownMatchModes = null;
            // The cache key is lower-cased, e.g. RefObject "ReportFormulaOtherDTO" gives
            // "dropdowngrid_reportformulaotherdto".
            string dropDownColumnSetKey = ("DropDownGrid_" + this.txtInputOrSelectCode.RefObject).ToLower();
            VoucherHelper.InitDropDownGridColumns();
            allRefDropDownFields = DataCache.DropDownColumnSetCache.RefDropDownColumns;
            refDropDownMatchModes = DataCache.DropDownColumnSetCache.RefDropDownMatchModes;
            if (allRefDropDownFields.ContainsKey(dropDownColumnSetKey))
            {
                this.txtInputOrSelectCode.RefDropDownFields = allRefDropDownFields[dropDownColumnSetKey];
            }
            // The match mode is passed on only when the cache holds one for this key and it is not
            // "2"; otherwise no dropDownGridMatchMode attribute is added.
            if (refDropDownMatchModes.ContainsKey(dropDownColumnSetKey) && refDropDownMatchModes[dropDownColumnSetKey] != "2")
            {
                this.txtInputOrSelectCode.AddExtendAttribute("dropDownGridMatchMode", refDropDownMatchModes[dropDownColumnSetKey]);
            }

            // 添加其他表格需要显示的列
            string dropDownGridAllColumns = this.txtInputOrSelectCode.RefDropDownFields;
            string allDropDownFields = string.Empty;
            // Keeps only the column name of each "name:caption" entry, each followed by a comma:
            // "FormulaName:Name,FormulaTitle:Title" becomes "FormulaName,FormulaTitle,".
            if (!string.IsNullOrEmpty(dropDownGridAllColumns))
            {
                foreach (string item in dropDownGridAllColumns.Split(','))
                {
                    string columnPart = item.Split(':')[0] + ",";
                    if (allDropDownFields.IndexOf("," + columnPart) < 0)
                    {
                        allDropDownFields += columnPart;
                    }
                }
            }
            this.rcbAccountList.AllRefDropDownFields = allDropDownFields;

            // 放入表参照字段排序列表
            Dictionary<string, string> allRefSortFields;
            allRefSortFields = DataCache.DropDownColumnSetCache.RefSortFields;
            // The sort attribute is added only when the cache has an entry under the same
            // lower-cased key.
            if (allRefSortFields.ContainsKey(dropDownColumnSetKey))
            {
                this.txtInputOrSelectCode.AddExtendAttribute("RefSortField", allRefSortFields[dropDownColumnSetKey]);
            }

            // A lookup that returns null throws on ToString. The catch then ends the block, so the
            // remaining titles stay empty, and the three labels keep their markup text if the
            // failure comes before they are set.
            try
            {
                this.title97 = this.GetGlobalResourceObject("FormReport", "FP0097").ToString();
                this.title98 = this.GetGlobalResourceObject("FormReport", "FP0098").ToString();
                this.title99 = this.GetGlobalResourceObject("FormReport", "FP0099").ToString();
                this.title100 = this.GetGlobalResourceObject("FormReport", "FP0100").ToString();
                this.title101 = this.GetGlobalResourceObject("FormReport", "FP0101").ToString();
                this.title102 = this.GetGlobalResourceObject("FormReport", "FP0102").ToString();
                this.title1004 = this.GetGlobalResourceObject("FormReport", "FPTool0004").ToString();


                this.txtFunc.Text = this.title98;
                this.txtFuncFormat.Text = this.title99;
                this.txtDes.Text = this.title100;
              
            }
            catch (Exception)
            {

            }
           

            this.InitAjax(); //向页面注册后台可调用的方法
        }

        /// <summary>
        /// Expires of -1 together with an ExpiresAbsolute in the past and a no-cache header makes
        /// browsers and proxies fetch the guide again on each request.
        /// </summary>
        protected void InitForm()
        {
            Response.Expires = -1;
            Response.ExpiresAbsolute = DateTime.Now.AddSeconds(-1);
            Response.CacheControl = "no-cache";
        }
        /// <summary>
        /// Registration failures go to the platform exception handler for this page instead of
        /// propagating out of Page_Load.
        /// </summary>
        protected void InitAjax()
        {
            //调用AJAXPRO 需先将本类注册
            try
            {
                AjaxPro.Utility.RegisterTypeForAjax(typeof(Formula_Guide));
            }
            catch (Exception ex)
            {
                Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
            }
        }

        /// <summary>
        /// 函数类型属性值
        /// </summary>
        public string FuncTypeXML
        {
            // Raw XML whose formulaType elements GetFuncTypeList reads.
            get { return this._funcTypeXML; }
            set { this._funcTypeXML = value; }
        }

        private string _funcTypeXML;

        /// <summary>
        /// 函数定义属性值
        /// </summary>
        public string FuncDefinitionXML
        {
            // XML whose formula elements carry id, name, title, func, format, description, select
            // and Example attributes, the shape CreateXml builds; GetFuncDefinitionList reads it.
            get { return this._funcDefinitionXML; }
            set { this._funcDefinitionXML = value; }
        }

        private string _funcDefinitionXML;

        /// <summary>
        /// 获取由窗体传递而来的分公式类型列表字符串
        /// </summary>
        public string GetNodeList
        {
            get { return _NodeList; }
            set { _NodeList = value; }
        }

        /// <summary>
        /// JSON of the current formula list, set by GetFuncDefinitionList and again by Search
        /// callbacks.
        /// </summary>
        protected string funcListJson = null;
        /// <summary>
        /// Written by RaiseCallbackEvent and read by GetCallbackResult within the same callback
        /// request; both stay null when the argument has no colon.
        /// </summary>
        private string queryString;
        private string eventType;

        /// <summary>
        /// Returns at once when FuncTypeXML is null or empty; otherwise reads the formulaType table
        /// and treats a row as selected when its select value is non-empty.
        /// </summary>
        public void GetFuncTypeList()
        {
            if (string.IsNullOrEmpty(FuncTypeXML)) return;
            DataSet ds = CXmlToDataSet(this.FuncTypeXML);
            DataTable dtTemp = ds.Tables["formulaType"];
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                ListItem item = new ListItem(dtTemp.Rows[i]["name"].ToString(), dtTemp.Rows[i]["id"].ToString());
                if (dtTemp.Rows[i]["select"] != null && !string.IsNullOrEmpty(dtTemp.Rows[i]["select"].ToString()))
                    item.Selected = true;
            }
        }
        /// <summary>
        /// Rebuilds the list box from FuncDefinitionXML. Each formula row becomes an item with the
        /// id as its value and "title[name]" as its text; e.g. title "Sum" and name "SUM" give
        /// "Sum[SUM]".
        /// </summary>
        public void GetFuncDefinitionList()
        {
            if (string.IsNullOrEmpty(this.FuncDefinitionXML)) return;
            this.funcDefinitionList.Items.Clear();
            DataSet ds = CXmlToDataSet(this.FuncDefinitionXML);
            // A parse failure yields an empty DataSet with no tables, so the method returns here
            // with the list already cleared.
            if (ds.Tables.Count == 0)
            {
                return;
            }
            DataTable dtTemp = ds.Tables["formula"];
            string cTemp;
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                cTemp = dtTemp.Rows[i]["title"].ToString() + "[" + dtTemp.Rows[i]["name"].ToString() + "]";
                ListItem item = new ListItem(cTemp, dtTemp.Rows[i]["id"].ToString());
                this.funcDefinitionList.Items.Add(item);
                // When several rows are marked, each is selected in the list box, and the last
                // one's func, format, description and Example end up in the label fields.
                if (dtTemp.Rows[i]["select"] != null && !string.IsNullOrEmpty(dtTemp.Rows[i]["select"].ToString()))
                {
                    item.Selected = true;
                    this.lblFunc = dtTemp.Rows[i]["func"].ToString();
                    this.lblFuncFormat = dtTemp.Rows[i]["format"].ToString();
                    this.lblDes = dtTemp.Rows[i]["description"].ToString();
                    this.lblExample = dtTemp.Rows[i]["Example"].ToString();
                }
            }
            // The same XML is parsed a second time to build the JSON for client script.
            this.funcListJson = XmlToJson(this.FuncDefinitionXML);
        }

        /// <summary>
        /// Returns null for null or empty input and an empty DataSet when parsing throws. DTD
        /// processing is prohibited and the resolver is removed, so the document cannot pull in
        /// external entities.
        /// </summary>
        public DataSet CXmlToDataSet(string xmlStr)
        {
            if (!String.IsNullOrEmpty(xmlStr))
            {
                StringReader sr = null;
                XmlTextReader xmlSR = null;

                try
                {
                    DataSet ds = new DataSet();
                    sr = new StringReader(xmlStr);
                    xmlSR = new XmlTextReader(sr);
                    xmlSR.DtdProcessing = DtdProcessing.Prohibit;
                    xmlSR.XmlResolver = null;
                    ds.ReadXml(xmlSR);
                    return ds;
                }
                catch (Exception)
                {
                    return new DataSet();
                }
                finally
                {
                    // The string reader is created just before the XML reader, so both exist and
                    // are closed whenever the XML reader was created.
                    if (xmlSR != null)
                    {
                        xmlSR.Close();
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for null or empty input, and an empty string when the XML has no formula
        /// table, because DtToJSON gets null then.
        /// </summary>
        public string XmlToJson(string funcXml)
        {
            string funcJson = null;
            if (string.IsNullOrEmpty(funcXml)) return funcJson;
            DataSet ds = CXmlToDataSet(funcXml);
            DataTable dt = ds.Tables["formula"];
            funcJson = DtToJSON(dt);
            return funcJson;
        }

        /// <summary>
        /// Builds {"table":[{"col":"value",...},...]}. Values pass through Server.HtmlEncode, so a
        /// double quote becomes &amp;quot;. E.g. table "formula" with one row id "1", name "SUM"
        /// gives {"formula":[{"id":"1","name":"SUM"}]}.
        /// </summary>
        public string DtToJSON(DataTable dt)
        {
            string json = String.Empty;
            if (dt == null)
            {
                return String.Empty;
            }
            StringBuilder jsonString = new StringBuilder();
            jsonString.Append("{\"");
            jsonString.Append(dt.TableName.ToString());
            jsonString.Append("\":[");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jsonString.Append("{");
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    jsonString.Append("\"");
                    jsonString.Append(dt.Columns[j].ColumnName);
                    jsonString.Append("\":\"");

                    json = dt.Rows[i][j].ToString();
                    json = Server.HtmlEncode(json);

                    jsonString.Append(json);
                    jsonString.Append("\",");

                }
                // Drops the comma after the row's last value before closing the object.
                jsonString.Remove(jsonString.Length - 1, 1);
                jsonString.Append("},");
            }
            // Drops the comma after the last row before closing the array.
            jsonString.Remove(jsonString.Length - 1, 1);
            jsonString.Append("]");
            jsonString.Append("}");
            return jsonString.ToString();

        }

        /// <summary>
        /// 当前公式的id属性
        /// </summary>
        public string CurrentFormulaTextId
        {
            // The rendered client id of the text area, for script that needs to find the formula
            // box.
            get { return this.formulaBox.ClientID; }
        }

        /// <summary>
        /// 当前公式内容
        /// </summary>
        public string FormulaText
        {
            get { return this.formulaBox.Value; }
            set { this.formulaBox.Value = value; }
        }

        /// <summary>
        /// 添加默认选中节点信息
        /// </summary>
        public string DefalutSelFormula
        {
            get { return __DefalutSelFormula; }
            set { this.__DefalutSelFormula = value; }
        }

        /// <summary>
        /// value is the id of the node being expanded, with "root" or empty meaning the top level.
        /// When data is non-empty the category list stays empty and no nodes are returned. subSys
        /// names a ReportSubSysDTO member.
        /// </summary>
        [AjaxMethod]
        public List<TreeNodeInfo> LoadTreeNodes(string value, string data, string subSys)
        {
            ServiceFactory.getService();
            IReportFormulaType formulaTypeService = ServiceFactory.getService() as IReportFormulaType;
            IReportFormula formulaService = ServiceFactory.getService() as IReportFormula;

            ReportSubSysDTO subSysValue = ReportSubSysDTO.Formula;
            List<ReportFormulaTypeDTO> refFormulaTypes = new List<ReportFormulaTypeDTO>();
            if (data == null)
            {
                data = string.Empty;
            }
            // Categories and formulas are fetched only when data is empty and subSys is non-empty.
            if (data.Length == 0 && subSys.Length > 0)
            {
                List<string> refformulaTypetLs = new List<string>();
                try
                {
                    // Enum.Parse accepts a member name or a number; anything else throws, and the
                    // method falls back to ReportSubSysDTO.Formula.
                    subSysValue = (ReportSubSysDTO)Enum.Parse(typeof(ReportSubSysDTO), subSys);
                }
                catch (System.Exception)
                {
                    subSysValue = ReportSubSysDTO.Formula;
                }
                refFormulaTypes = formulaTypeService.GetRefFormulaType(subSysValue);
                foreach (ReportFormulaTypeDTO refFormulaTypeItem in refFormulaTypes)
                {
                    refformulaTypetLs.Add(refFormulaTypeItem.TypeID.ToString().ToLower().Trim());
                }
                List<ReportFormulaDTO> refFormula = formulaService.GetRefFormulas();
                ReportFormulaTypeDTO newFormulaType;
                foreach (ReportFormulaDTO refFormulaItem in refFormula)
                {
                    // Category ids were collected trimmed and lowered, and the formula's TypeID is
                    // lowered before comparison, so the match ignores case.
                    if (refformulaTypetLs.Contains(refFormulaItem.TypeID.ToLower().Trim()))
                    {
                        newFormulaType = new ReportFormulaTypeDTO();
                        // Formula "F01" of type "T01" becomes node id "F01#T01#" under parent
                        // "T01", with the text "Title(Name)". IsEndNode 1 keeps it out of the top
                        // level.
                        newFormulaType.TypeID = refFormulaItem.FormulaId + "#" + refFormulaItem.TypeID + "#";
                        newFormulaType.IdParent = refFormulaItem.TypeID;
                        newFormulaType.TypeName = refFormulaItem.FormulaTitle + "(" + refFormulaItem.FormulaName + ")";
                        newFormulaType.IsEndNode = 1;
                        refFormulaTypes.Add(newFormulaType);
                    }
                }
            }

            List<TreeNodeInfo> lisTreeNodeData = new List<TreeNodeInfo>();
            TreeNodeInfo treeNodeData = null;
            if (value == "root")
            {
                value = string.Empty;
            }
            foreach (ReportFormulaTypeDTO formulaType in refFormulaTypes)
            {
                // At the top level only categories with IsEndNode 0 and TypeLevel 0 or 1 are
                // returned.
                if (value == string.Empty)
                {
                    if (formulaType.IsEndNode == 0 && formulaType.TypeLevel <= 1)
                    {
                        treeNodeData = new TreeNodeInfo();
                        treeNodeData.Text = formulaType.TypeName;
                        treeNodeData.Value = formulaType.TypeID;
                        // IsLeafNode fetches the full formula type list again for each node added
                        // here.
                        treeNodeData.IsLeaf = IsLeafNode(formulaType.TypeID);
                        lisTreeNodeData.Add(treeNodeData);
                    }
                }
                else if (formulaType.IdParent == value)
                {
                    treeNodeData = new TreeNodeInfo();
                    treeNodeData.Text = formulaType.TypeName;
                    treeNodeData.Value = formulaType.TypeID;
                    treeNodeData.IsLeaf = IsLeafNode(formulaType.TypeID);
                    lisTreeNodeData.Add(treeNodeData);
                }
            }

            return lisTreeNodeData;
        }

        [AjaxMethod]
        public Formula GetFormula(string formulaId)
        {
            // Copies each field of the service's DTO into the nested Formula class, which is what
            // the client receives. A null DTO makes the field reads throw NullReferenceException.
            IReportFormula formulaService = ServiceFactory.getService() as IReportFormula;
            ReportFormulaDTO formulaDTO = (formulaService.GetRefFormulaByID(formulaId));
            Formula formula = new Formula()
            {
                Example = formulaDTO.Example,
                FormulaCode = formulaDTO.FormulaCode,
                FormulaDescription = formulaDTO.FormulaDescription,
                FormulaFormat = formulaDTO.FormulaFormat,
                FormulaHelp = formulaDTO.FormulaHelp,
                FormulaId = formulaDTO.FormulaId,
                FormulaName = formulaDTO.FormulaName,
                FormulaTitle = formulaDTO.FormulaTitle,
                IsHasReference = formulaDTO.IsHasReference,
                ReferenceUrl = formulaDTO.ReferenceUrl,
                ShowIndex = formulaDTO.ShowIndex,
                TypeID = formulaDTO.TypeID
            };

            return formula;
        }

        /// <summary>
        /// Fills a placeholder template once per formula. The func attribute takes FormulaHelp, not
        /// FormulaCode, and the code attribute takes FormulaCode.
        /// </summary>
        private string CreateXml(List<ReportFormulaDTO> formulaList)
        {
            StringBuilder strXML = new StringBuilder();
            strXML.Append("<formulas>");
            string strTemp = "<formula id='$id$' name='$name$' code='$code$' title='$title$' func='$func$' format='$format$' description='$description$'  select='$sel$' referenceurl='$referenceurl$' Example='$Example$' ></formula>";
            string str = string.Empty;
            int i = 0;
            foreach (ReportFormulaDTO formula in formulaList)
            {
                str = strTemp.Replace("$id$", formula.FormulaId);
                str = str.Replace("$name$", formula.FormulaName);
                str = str.Replace("$code$", formula.FormulaCode);
                str = str.Replace("$title$", formula.FormulaTitle);
                str = str.Replace("$format$", formula.FormulaFormat);
                str = str.Replace("$description$", formula.FormulaDescription);
                str = str.Replace("$func$", formula.FormulaHelp);
                str = str.Replace("$Example$", formula.Example);
                // Only the first formula gets select='1', which GetFuncDefinitionList treats as
                // the selected entry.
                if (i == 0)
                {
                    str = str.Replace("$sel$", "1");
                }
                else
                {
                    str = str.Replace("$sel$", string.Empty);
                }
                // referenceurl stays empty unless IsHasReference is true, even if ReferenceUrl
                // holds a value.
                if (formula.IsHasReference)
                {
                    str = str.Replace("$referenceurl$", formula.ReferenceUrl);
                }
                else
                {
                    str = str.Replace("$referenceurl$", string.Empty);
                }
                strXML.Append(str);
                i += 1;
            }
            strXML.Append("</formulas>");
            return strXML.ToString();
        }

        /// <summary>
        /// Returns false when typeID equals any formula type's TypeID ignoring case, and true
        /// otherwise, including when the type list is empty.
        /// </summary>
        private bool IsLeafNode(string typeID)
        {
            bool isLeafNode = true;
            IReportFormulaType service = (ServiceFactory.getService() as IReportFormulaType);
            List<ReportFormulaTypeDTO> lst = service.GetAllFormulaType();
            foreach (ReportFormulaTypeDTO item in lst)
            {
                if (string.Compare(item.TypeID, typeID, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    isLeafNode = false;
                    break;
                }
            }
            return isLeafNode;
        }

        /// <summary>
        /// True only when typeId exactly matches a TemplateID among the ReportBasic templates; an
        /// empty id returns false without calling the service.
        /// </summary>
        private bool IsTemplateNode(string typeId)
        {
            bool result = false;
            if (typeId == string.Empty) return result;
            ITemplateInterface service = (ServiceFactory.getService() as ITemplateInterface);
            List<ReportTemplateBasicDTO> lst = service.GetTemplateBasicByTable(ReportSubSysDTO.ReportBasic);
            foreach (ReportTemplateBasicDTO item in lst)
            {
                if (item.TemplateID == typeId)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Plain carrier with public fields; the strings default to empty, IsHasReference to false
        /// and ShowIndex to 0.
        /// </summary>
        public class Formula
        {
            public string Example = string.Empty;
            public string FormulaCode = string.Empty;
            public string FormulaDescription = string.Empty;
            public string FormulaFormat = string.Empty;
            public string FormulaHelp = string.Empty;
            public string FormulaId = string.Empty;
            public string FormulaName = string.Empty;
            public string FormulaTitle = string.Empty;
            public bool IsHasReference;
            public string ReferenceUrl = string.Empty;
            public int ShowIndex;
            public string TypeID = string.Empty;
        }


        #region Implementation of ICallbackEventHandler
        /// <summary>
        /// eventType is compared with the CallType names ignoring case, and an unset or unknown
        /// type returns null. The matching event needs a subscriber, because raising an event that
        /// has none throws NullReferenceException.
        /// </summary>
        public string GetCallbackResult()
        {
            if (String.Compare(eventType, CallType.FuncType.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
            {
                return XmlToJson(clickFuncTypeEventHandler(queryString));
            }
            else if (String.Compare(eventType, CallType.Search.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The Search handler returns an array whose second element is the formula XML; its
                // JSON is kept in funcListJson and also returned.
                string[] results = funcSearchEventHandler(queryString);
                funcListJson = XmlToJson(results[1]);
                return XmlToJson(results[1]);
            }
            else if (String.Compare(eventType, CallType.Verify.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
            {
                string result = verifyFormulaEventHandler(queryString);
                // An empty verification message means the formula passed, reported as "true"; any
                // other text is returned as the error.
                if (result.Length < 1)
                {
                    return "true";
                }
                else
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Splits at the first colon, so "Verify:a:b" gives type "Verify" and query "a:b". An empty
        /// argument or one without a colon leaves both fields as they were.
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
            if (eventArgument != string.Empty && eventArgument.IndexOf(":") != -1)
            {
                eventType = eventArgument.Substring(0, eventArgument.IndexOf(":"));
                // The control's script sends the type by its number (objCallType), the CallType's value.
                CallType callType;
                // TryParse is case-sensitive, so a name in other casing is kept as sent, and
                // GetCallbackResult still matches it ignoring case.
                if (Enum.TryParse(eventType, out callType))
                {
                    eventType = callType.ToString();
                }
                queryString = eventArgument.Substring(eventArgument.IndexOf(":") + 1);
            }
        }
        #endregion

    }
}
