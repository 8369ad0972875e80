/*
 * Serves a popup tree selector: Page_Load reads query-string options, packs them into hidden
 * fields for client script and sets the page title, and the browser then calls the AjaxPro methods
 * to fetch one tree level at a time. LoadTreeNodes decodes the filter and custom SQL, splits an
 * optional "Table:" prefix off the clicked node value into curTableName, and hands off to
 * GetNodesList. GetNodesList either runs custom SQL (GetCustomQueryTreeNodesList) or reads the
 * configured reference source (GetTreeNodelistByNoSqlData), which builds a hierarchical tree, a
 * flat list or a left/right pair of trees. Each path turns data rows into TreeNodeInfo objects
 * through GetLevelNodeInfo or ChangeDataRowToNode, joining code and text with a tab. Instance
 * state ties the steps together: curTableName and blnIsLelverDTO are written during a load and
 * read by the node builders, while blnOnlyDisplayName is written only by Page_Load.
 */
using System;
using System.Data;

/// <summary>
/// Client script reaches the [AjaxMethod] members of this control under this AjaxPro namespace.
/// </summary>
[AjaxPro.AjaxNamespaceAttribute("CommonPage_RefTreeSelect")]
public class CommonPage_RefTreeSelect : System.Web.UI.UserControl
{
    
    protected System.Web.UI.HtmlControls.HtmlTable tbTreeSlect;
    
    /// <summary>
    /// Shown only when refPopCover is "true" or "false"; hidden otherwise.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbCover;
    
    protected System.Web.UI.WebControls.Button btnSelect;
    
    protected System.Web.UI.WebControls.Button btnCancel;
    
    /// <summary>
    /// Carries the loader settings to client script as one "$_$"-delimited string built in
    /// Page_Load.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden ArrRefTreeSetData;
    
    /// <summary>
    /// Receives the URL-decoded refIsMultiMode text as is, so it is empty when the parameter is
    /// absent.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden IsTreeMultiMode;
    
    protected System.Web.UI.HtmlControls.HtmlInputHidden IsReturnXmlFormat;
    
    protected System.Web.UI.HtmlControls.HtmlInputHidden IsAutoClose;
    
    /// <summary>
    /// Emptied on every Page_Load.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden TreeSelectUserControlLoadSuccess;
    
    /// <summary>
    /// Each control instance resolves its own service objects from the service factory when it is
    /// constructed; the first two cast an untyped getService result.
    /// </summary>
    private Ufida.T.EAP.Interface.IColumnSetService columnSetService = ((Ufida.T.EAP.Interface.IColumnSetService)(Ufida.T.EAP.Aop.ServiceFactory.getService()));
    
    private Ufida.T.EAP.Interface.IRefSetService refSetService = ((Ufida.T.EAP.Interface.IRefSetService)(Ufida.T.EAP.Aop.ServiceFactory.getService()));
    
    /// <summary>
    /// Used only to turn a preset where key into a where clause in the two Ajax loaders.
    /// </summary>
    private Ufida.T.EAP.Interface.IRefListService refListService = Ufida.T.EAP.Aop.ServiceFactory.getService<Ufida.T.EAP.Interface.IRefListService>();
    
    /// <summary>
    /// Matches values that start with "key@" in any letter case and captures the rest as KEY; for
    /// example "KEY@DeptFilter" captures "DeptFilter", while "key@" alone does not match because .+
    /// needs at least one character.
    /// </summary>
    private System.Text.RegularExpressions.Regex regKey = new System.Text.RegularExpressions.Regex("^([Kk][Ee][Yy]@)(?<KEY>.+)$");
    
    /// <summary>
    /// Tab placed between code and text in node captions; it is also sent to the client as the
    /// "fengefu" node attribute so the caption can be split again.
    /// </summary>
    private string fengefu = "\t";
    
    private string strEndNodesIDs = string.Empty;
    
    /// <summary>
    /// Set to true in GetTreeNodelistByNoSqlData and never reset in this class; while true, the
    /// node builders read the isEndNode column from each row.
    /// </summary>
    private bool blnIsLelverDTO;
    
    /// <summary>
    /// Written by LoadTreeNodes from the part of the node value before ':' and compared with the
    /// left-tree table name in GetChildNodesListWithLevel.
    /// </summary>
    private string curTableName;
    
    /// <summary>
    /// When true, node captions hold only the text with no code prefix; set from
    /// refPopOnlyDisplayName in Page_Load.
    /// </summary>
    private bool blnOnlyDisplayName;

    /// <summary>
    /// Tri-state copy of refPopCover: true or false when the parameter says so, null when it is
    /// missing or holds any other text.
    /// </summary>
    private System.Nullable<bool> blcover = null;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Registers a startup script that focuses the control by its client id; the key "setfocus"
    /// plus the control type means a second call for the same type on one page adds nothing, and
    /// controls outside a page are ignored.
    /// </summary>
    public static void setFocus(System.Web.UI.Control ctl)
    {
        if ((ctl.Page != null))
        {
            string script = "document.getElementById(\'{0}\').focus();";
            ctl.Page.ClientScript.RegisterStartupScript(ctl.GetType(), "setfocus", string.Format(script, ctl.ClientID), true);
        }
    }

    /// <summary>
    /// Any exception in the setup, including a bool.Parse or Int32.Parse failure on a bad
    /// parameter, skips the remaining steps and is passed to the exception handler for this page.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            // Emits the client proxies that let browser script call LoadTreeNodes and
            // LoadTreeNodesForMetaData.
            AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(this.GetType());

            // Lower-cased first, so "TRUE" and "True" both count as true; setting display to an
            // empty string removes any hiding style.
            string refPopCover = this.TQueryString("refPopCover").ToLower();
            if ((refPopCover == "true"))
            {
                this.blcover = true;
                this.cbCover.Style.Add("display", string.Empty);
                this.cbCover.Checked = true;
            }
            else if ((refPopCover == "false"))
            {
                this.blcover = false;
                this.cbCover.Style.Add("display", string.Empty);
                this.cbCover.Checked = false;
            }
            else
            {
                this.blcover = null;
                this.cbCover.Style.Add("display", "none");
                this.cbCover.Checked = false;
            }

            // pageTitle is filled from configuration only in reference-source mode with no
            // explicit title; refRefPageTitle, when given, is applied last and wins.
            string pageTitle = string.Empty;
            string refDataSource = this.TQueryString("refDataSource");
            // TQueryString has already base64-decoded refWhere, so the where clause is
            // base64-decoded first and URL-decoded second.
            refDataSource = this.Server.UrlDecode(refDataSource);
            string strWhere = this.TQueryString("refWhere");
            strWhere = this.Server.UrlDecode(strWhere);
            string refText = this.TQueryString("refText");
            refText = this.Server.UrlDecode(refText);
            string refRefPageTitle = this.TQueryString("refRefPageTitle");
            refRefPageTitle = this.Server.UrlDecode(refRefPageTitle);

            //默认获取值显示前1万行记录
            string refMaxCount = this.TQueryString("refMaxCount");
            // Defaults to 10000 rows; a refMaxCount of zero or below keeps the default, so "500"
            // gives 500 while "-1" gives 10000, and non-numeric text throws.
            int iMaxCount = 10000;
            if (!String.IsNullOrEmpty(refMaxCount))
            {
                int iRefMaxCount = Int32.Parse(this.Server.UrlDecode(refMaxCount));
                if (iRefMaxCount > 0)
                {
                    iMaxCount = iRefMaxCount;
                }
            }
            string refPopXml = this.TQueryString("refPopXml");
            bool blnIsReturnXmlFormat = false;
            // Appending string.Empty turns null into an empty string, so a missing parameter keeps
            // the default; bool.Parse accepts "true"/"false" in any case and throws on other text.
            if (refPopXml + string.Empty != string.Empty)
            {
                blnIsReturnXmlFormat = bool.Parse(refPopXml);
            }
            string refPopOnlySelectLastNode = this.TQueryString("refPopOnlySelectLastNode");
            bool blnPopOnlySelectLastNode = false;
            if (refPopOnlySelectLastNode + string.Empty != string.Empty)
            {
                blnPopOnlySelectLastNode = bool.Parse(refPopOnlySelectLastNode);
            }

            if (!String.IsNullOrEmpty(this.TQueryString("refPopOnlyDisplayName")))
            {
                this.blnOnlyDisplayName = bool.Parse(this.TQueryString("refPopOnlyDisplayName"));
            }
            
            string refPopOnlyDisplayEndNode = this.TQueryString("refPopOnlyDisplayEndNode");
            if (refPopOnlyDisplayEndNode + string.Empty != string.Empty)
            {
                bool refPopOnlyDisplayEndNode_bool = bool.Parse(refPopOnlyDisplayEndNode);
            }
            
            //是否自动关闭
            string refPopAutoClose = this.TQueryString("refPopAutoClose");
            // Auto-close is on unless refPopAutoClose says otherwise.
            bool refPopAutoClose_bool = true;
            if (refPopAutoClose + string.Empty != string.Empty)
            {
                refPopAutoClose_bool = bool.Parse(refPopAutoClose);
            }
            
            //ismultimode
            string refIsMultiMode = this.TQueryString("refIsMultiMode");
            bool blnIsMultiMode = false;
            // This value is URL-decoded before parsing, unlike the other boolean flags.
            refIsMultiMode = this.Server.UrlDecode(refIsMultiMode);
            if (refIsMultiMode + string.Empty != string.Empty)
            {
                blnIsMultiMode = bool.Parse(refIsMultiMode);
            }
            
            //自定义查询SQL最后层级，如果为false定义每一行数据为一个列表
            string refCustomQueryLevel = this.TQueryString("refCustomQueryLevel");
            // Only "true" in any case enables it; any other text, including a malformed one,
            // quietly means false.
            bool blnRefCustomQueryLevel = refCustomQueryLevel.ToLower() == "true";
            string refDataSourceSql = this.TQueryString("refDataSourceSql");
            bool blnRunCustomQueryDataSource = false;
            // Any non-empty refDataSourceSql switches the whole tree to custom SQL mode.
            if (refDataSourceSql + string.Empty != string.Empty)
            {
                blnRunCustomQueryDataSource = true;
            }

            //判断是否指定标题：如果没指定就用参照树主表的名称来作为标题
            if (!blnRunCustomQueryDataSource && refRefPageTitle == string.Empty)
            {
                Ufida.T.EAP.Data.UFTable refSetTable = refSetService.GetRefSetTableByDataSourceKey(refDataSource, null);
                if (refSetTable == null || refSetTable.DataTable == null || refSetTable.DataTable.Rows.Count == 0)
                {
                    throw new System.Exception("请在Eap_RefSet表中配置参照树所需记录信息!");
                }
                // The title is the DataSourceName of the first configuration row, or empty when
                // that column is null or blank.
                pageTitle = (refSetTable.DataTable.Rows[0]["DataSourceName"] + string.Empty) != string.Empty ? refSetTable.DataTable.Rows[0]["DataSourceName"].ToString() : string.Empty;
            }
            
            //把参数传到前台去
            this.IsTreeMultiMode.Value = refIsMultiMode.ToString();
            // Ten values are written in a fixed order, each followed by "$_$": max count,
            // only-last-node, custom-query flag, data source key, where, text, only-display-name,
            // custom level, multi-mode and source SQL, for example
            // "10000$_$False$_$False$_$Dept$_$..."; booleans render as "True"/"False", and
            // changing the order changes which value sits in which position.
            string strSep = "$_$";
            System.Text.StringBuilder sb_Value = new System.Text.StringBuilder();
            sb_Value.Append(iMaxCount.ToString());
            sb_Value.Append(strSep);
            sb_Value.Append(blnPopOnlySelectLastNode.ToString());
            sb_Value.Append(strSep);
            sb_Value.Append(blnRunCustomQueryDataSource.ToString());
            sb_Value.Append(strSep);
            sb_Value.Append(refDataSource.ToString());
            sb_Value.Append(strSep);
            // Single quotes become double quotes here; LoadTreeNodes swaps them back before the
            // clause reaches the services.
            sb_Value.Append(strWhere.ToString().Replace("'", "\""));
            sb_Value.Append(strSep);
            // refText also gets its backslashes doubled after the quote swap.
            sb_Value.Append(refText.ToString().Replace("'", "\"").Replace("\\", "\\\\"));
            sb_Value.Append(strSep);
            sb_Value.Append(this.blnOnlyDisplayName.ToString());
            sb_Value.Append(strSep);
            sb_Value.Append(blnRefCustomQueryLevel.ToString());
            sb_Value.Append(strSep);
            sb_Value.Append(blnIsMultiMode.ToString());
            sb_Value.Append(strSep);
            sb_Value.Append(refDataSourceSql.ToString());
            sb_Value.Append(strSep);
            this.ArrRefTreeSetData.Value = sb_Value.ToString();

            this.IsReturnXmlFormat.Value = blnIsReturnXmlFormat.ToString();
            this.IsAutoClose.Value = refPopAutoClose_bool.ToString();
            // Emptied on every load.
            this.TreeSelectUserControlLoadSuccess.Value = String.Empty;
            
            //下面是往前台传Session键值对
            string strkey = PowerRequest.GetPowerRequestKey(this.Page);
            if (!String.IsNullOrEmpty(strkey))
            {
                this.Page.ClientScript.RegisterArrayDeclaration("IsSessionRequest", "true");
                this.Page.ClientScript.RegisterArrayDeclaration("SessionArrayURLKeys", PowerRequest.GetPowerRequestDicKeysString(this.Page));
                this.Page.ClientScript.RegisterArrayDeclaration("SessionArrayURLValues", PowerRequest.GetPowerRequestDicValuesString(this.Page));
            }

            setFocus(this.btnSelect);
            // The configured title is set first and an explicit refRefPageTitle overwrites it, so
            // the explicit one wins when both are present.
            if (!String.IsNullOrEmpty(pageTitle))
            {
                this.Page.Header.Title = pageTitle;
            }
            if (!String.IsNullOrEmpty(refRefPageTitle))
            {
                this.Page.Header.Title = refRefPageTitle;
            }
        }
        catch(System.Exception ex)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    /// <summary>
    /// Replaces five fixed tokens with the SQL fragments " and ", " or ", " in ", " 1=1 " and
    /// "where ", one after another in that order.
    /// </summary>
    private static string RestoreSql(string source)
    {
        string result = source.Replace("205c48ec1e86adc5", " and ");
        result = result.Replace("56b13c900276959c", " or ");
        result = result.Replace("492f6fa846548d94", " in ");
        result = result.Replace("cd2ee980d0f1c68c", " 1=1 ");
        result = result.Replace("94b0e0396ac66251", "where ");
        return result;
    }
    
    [AjaxPro.AjaxMethodAttribute()]
    public System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> LoadTreeNodes(
                string value, 
                bool blnRunCustomQueryDataSource, 
                string strRefDataSourceKey, 
                string vWhere, 
                string refText, 
                string blnOnlyDisplayName, 
                string blnPopOnlySelectLastNode, 
                string sourcesql, 
                string CustomQueryLevel)
    {
        // vWhere and sourcesql go through the same steps: JavaScript unescape, then either a
        // "key@..." preset resolved through ParseWhere or a base64 decode. If ParseWhere returns
        // an empty result, the preset text stays in place unchanged.
        vWhere = this.Unescape(vWhere);
        if (IsPresetCode(vWhere))
        {
            string wherekey = GetPresetKey(vWhere);
            string tmpWhere = refListService.ParseWhere(wherekey);
            if (!string.IsNullOrEmpty(tmpWhere))
            {
                vWhere = tmpWhere;
            }
        }
        else
        {
            vWhere = Decode(vWhere);

        }

        sourcesql = Unescape(sourcesql);
        if (IsPresetCode(sourcesql))
        {
            string wherekey = GetPresetKey(sourcesql);
            string tmpWhere = refListService.ParseWhere(wherekey);
            if (!string.IsNullOrEmpty(tmpWhere))
            {
                sourcesql = tmpWhere;
            }
        }
        else
        {
            sourcesql = Decode(sourcesql);
        }
        
        // The flags arrive as strings; only "true" in any case sets them, and everything else
        // means false.
        bool isOnlyDisplayName = false;
        if (blnOnlyDisplayName.ToLower() == "true")
        {
            isOnlyDisplayName = true;
        }

        bool isPopOnlySelectLastNode = false;
        if (blnPopOnlySelectLastNode.ToLower() == "true")
        {
            isPopOnlySelectLastNode = true;
        }

        // Turns the double quotes that Page_Load wrote back into single quotes.
        if (vWhere != string.Empty)
        {
            vWhere = vWhere.Replace("\"", "\'");
        }
        if (sourcesql != string.Empty)
        {
            sourcesql = sourcesql.Replace("\"", "\'");
        }

        // A value such as "Dept:123" records "Dept" in curTableName and leaves "123"; because
        // iIndex must be above zero, a value that starts with ':' is not split and curTableName
        // keeps its previous value.
        int iIndex = value.IndexOf(":");
        if (iIndex > 0)
        {
            this.curTableName = value.Substring(0, iIndex);
            value = value.Substring(iIndex, value.Length - iIndex).TrimStart(new char[] { ':' });
        }
        // "root" becomes an empty string, which every downstream builder reads as "return the top
        // level".
        if (value == "root")
        {
            return GetNodesList(string.Empty, blnRunCustomQueryDataSource, strRefDataSourceKey, vWhere, refText, isOnlyDisplayName, isPopOnlySelectLastNode, sourcesql, CustomQueryLevel);
        }
        else
        {
            return GetNodesList(value, blnRunCustomQueryDataSource, strRefDataSourceKey, vWhere, refText, isOnlyDisplayName, isPopOnlySelectLastNode, sourcesql, CustomQueryLevel);
        }
    }

    //DTO参照树
    [AjaxPro.AjaxMethodAttribute()]
    public System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> LoadTreeNodesForMetaData(
                string value,
                bool blnRunCustomQueryDataSource,
                string strRefDataSourceKey,
                string vWhere,
                string refText,
                string blnOnlyDisplayName,
                string blnPopOnlySelectLastNode,
                string sourcesql,
                string CustomQueryLevel,string metaName,string rootSqlText,string nodeSqlText)
    {
        // Metadata loader: vWhere goes through the same unescape, preset and decode steps as in
        // LoadTreeNodes, but sourcesql only has its quotes swapped, and the table prefix is
        // dropped without being recorded in curTableName.
        vWhere = this.Unescape(vWhere);
        if (IsPresetCode(vWhere))
        {
            string wherekey = GetPresetKey(vWhere);
            string tmpWhere = refListService.ParseWhere(wherekey);
            if (!string.IsNullOrEmpty(tmpWhere))
            {
                vWhere = tmpWhere;
            }
        }
        else
        {
            vWhere = Decode(vWhere);

        }
        if (vWhere != string.Empty)
        {
            vWhere = vWhere.Replace("\"", "\'");
        }
        if (sourcesql != string.Empty)
        {
            sourcesql = sourcesql.Replace("\"", "\'");
        }

        int iIndex = value.IndexOf(":");
        if (iIndex > 0)
        {
            value = value.Substring(iIndex, value.Length - iIndex).TrimStart(new char[] { ':' });
        }
        // Only metaName "eap_dto" in any case is served, with rootSqlText for the top level and
        // nodeSqlText for a clicked node; any other metaName returns null.
        if(metaName.ToLower() == "eap_dto")
        {
            if (value == "root")
            {
                return GetMetaDataForDTO(string.Empty, rootSqlText);
            }
            else
            {
                return GetMetaDataForDTO(value, nodeSqlText);
            }
        }
        return null;

    }

    /// <summary>
    /// At the top level each row of sqlText becomes a node captioned "name&lt;tab&gt;title" and
    /// valued by id. For a clicked node, sqlText is a format string filled with that node's value,
    /// and property rows become child nodes: DTO-typed properties stay expandable and carry the
    /// target DTO id as their value.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GetMetaDataForDTO(string value,string sqlText)
    {
        string name = string.Empty, title = string.Empty;
        System.Data.DataTable resultTable = null;
        //获取总树；
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> nodeList = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();
        if (value == string.Empty)//获取根节点菜单DTO
        {
            // The empty key and false flag make GetRefSelectTreeTable run sqlText as given rather
            // than a configured source.
            Ufida.T.EAP.Data.UFTable uftable = refSetService.GetRefSelectTreeTable(string.Empty, sqlText, string.Empty, false);
            resultTable = uftable.DataTable;
            string strCode = string.Empty;
            string text = string.Empty;
            //Boolean: 代表子节点是否存在
            string strExpanded = string.Empty;
            string strID = string.Empty;
            //循环处理 返回的数据表中的行
            foreach (System.Data.DataRow row in resultTable.Rows)
            {
                text = (row["title"] + string.Empty) != string.Empty ? row["title"].ToString() : string.Empty;
                strCode = (row["id"] + string.Empty) != string.Empty ? row["id"].ToString() : string.Empty;
                name = row["name"].ToString();
                // Every top-level DTO node is sent with IsEndNode "False".
                strExpanded = "False"; //固定为代表着叶子节点 都可以可以被选中
                strID = row["ID"].ToString();
                text = name+"\t"+text;
                Ufida.T.BAP.Web.Base.TreeNodeInfo treenodeinfo = GetLevelNodeInfo(text, false, strCode, string.Empty, strExpanded, strID, name);
                if (strExpanded == string.Empty)
                {
                    treenodeinfo.IsLeaf = true;
                }
                if (treenodeinfo != null)
                {
                    nodeList.Add(treenodeinfo);
                }
            }
        }
        else//获取值DTO 
        {
            //根据DTO名称去查询DTO结构；
            sqlText = string.Format(sqlText,value.Replace("'", "''"));
            Ufida.T.EAP.Data.UFTable uftable = refSetService.GetRefSelectTreeTable(string.Empty, sqlText, string.Empty, false);

            //判断该结构类型是DTO（属目前唯一类型）
            bool isDtoType = sqlText.Contains("--");
            if (isDtoType)
            {
                //判断是否增加节点（初始状态无此节点）
                int position = sqlText.IndexOf("--");//获取符号位置
                string dtoName = string.Empty;
                string dtoTitle = string.Empty;
                string strDtoType = sqlText.Substring(position + 2);
                dtoName = strDtoType.Split(':')[0];
                dtoTitle = strDtoType.Split(':')[1];
                if (dtoName.ToLower() == uftable.DataTable.Rows[0]["dtoName"].ToString().ToLower())//表明根节点已经加载成功 结构已经获取成功
                {
                    // The extra row starts as a string copy of the first row, and the property
                    // columns are then overwritten.
                    System.Data.DataRow newRow = uftable.DataTable.NewRow();//创建新行存储根节点内容 
                    foreach (System.Data.DataColumn column in uftable.DataTable.Columns)
                    {
                        newRow[column] = uftable.DataTable.Rows[0][column].ToString();
                    }
                    uftable.DataTable.Rows.Add(newRow);
                    //初始化参数
                    string propertyID = string.Empty;
                    string propertyName = dtoTitle;
                    string propertyTitle = dtoTitle;
                    string propertyType = "DTO";
                    string addType = "0";

                    //判断DTODTO标记
                    if(dtoTitle.ToLower().LastIndexOf("dto") != -1)//说明存在DTODTO类型情形 此时需要替换
                    {
                        propertyName = propertyName.Substring(0, propertyName.Length-3);
                        propertyTitle = propertyTitle.Substring(0, propertyTitle.Length-3);
                    }

                    //将属性赋值到新生成的DataRow中
                    newRow["propertyID"] = propertyID;
                    newRow["propertyName"] = propertyName;
                    newRow["propertyTitle"] = propertyTitle;
                    newRow["propertyType"] = propertyType;
                    newRow["relationType"] = addType;
                    newRow["name"] = dtoTitle;//如果此时引用类型仍然为DTO类型 则name需要替换为dtoTitle, 后面循环再次赋值 
                    //最后找寻DTO的设计时对象
                    sqlText = "select ID,Name,Title,TableName from eap_DTO where Name = N'{0}'";
                    sqlText = string.Format(sqlText,dtoTitle.Replace("'", "''"));
                    System.Data.DataTable dtoTables = refSetService.GetRefSelectTreeTable(string.Empty, sqlText, string.Empty, false).DataTable;

                    //获取表格DTO内容
                    string idToDTO = dtoTables.Rows[0]["id"].ToString();
                    string titleToDTO = dtoTables.Rows[0]["title"].ToString();
                    string tableName = dtoTables.Rows[0]["tableName"].ToString();
                    //其余赋值操作
                    newRow["idToDTO"] = idToDTO;
                    newRow["Title"] = titleToDTO;
                    newRow["tableName"] = tableName;
                }
            }
            resultTable = uftable.DataTable;
            string strCode = string.Empty;
            string text = string.Empty;
            //Boolean: 代表子节点是否存在
            string strExpanded = string.Empty;
            string strID = string.Empty;
            //循环处理 返回的数据表中的行
            foreach (System.Data.DataRow row in resultTable.Rows)
            {
                // The node value is idToDTO, so a DTO-typed property passes its target DTO id back
                // as the next clicked value.
                strCode = (row["idToDTO"] + string.Empty) != string.Empty ? row["idToDTO"].ToString() : string.Empty;
                text = (row["propertyTitle"] + string.Empty) != string.Empty ? row["propertyTitle"].ToString() : string.Empty;
                name = row["propertyName"].ToString();
                //构造树需要的列 propertyID 属性ID propertyName 属性名称 propertyType 属性类型
                string propertyType = row["propertyType"].ToString().ToLower();
                // dto and dtocollection properties become non-leaf parents with IsEndNode "False"
                // and a "[DTO类型]" caption suffix; every other property is a leaf with IsEndNode
                // "True".
                if (propertyType == "dto" || propertyType == "dtocollection")
                {
                    strExpanded = "False"; //固定为代表着DTO结构右树为父节点 不可以被选中
                }
                else
                {
                    strExpanded = "True";
                }
                string propId = row["propertyID"].ToString();
                if (propertyType == "dto" || propertyType == "dtocollection")//DTO类型右树父节点需要显示
                {
                    text = name + "\t" + text + "[DTO类型]";
                }
                else
                {
                    text = name + "\t" + text;//其余显示不变
                }
                Ufida.T.BAP.Web.Base.TreeNodeInfo treenodeinfo = GetLevelNodeInfo(text, false, strCode, string.Empty, strExpanded, propId,name);
                if (propertyType == "dto" || propertyType == "dtocollection")//DTO类型右树父节点需要显示
                {
                    treenodeinfo.IsLeaf = false;
                }
                else
                {
                    treenodeinfo.IsLeaf = true;
                }
                if (treenodeinfo != null)
                {
                    nodeList.Add(treenodeinfo);
                }
            }
        }
        return nodeList;
    }

    /// <summary>
    /// Custom SQL mode requires CustomQueryLevel to be "true" or "false", because bool.Parse throws
    /// on anything else; reference-source mode ignores it and always passes true as the
    /// only-end-node flag.
    /// </summary>
    public System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GetNodesList(string value, bool blnRunCustomQueryDataSource, string strRefDataSourceKey, string vWhere, string refText, bool blnOnlyDisplayName, bool blnPopOnlySelectLastNode, string sourcsql, string CustomQueryLevel)
    {
        if (blnRunCustomQueryDataSource)
        {
            
            bool CustomQueryLevel_bool = bool.Parse(CustomQueryLevel);
            
            //运行自定义SQL数据源
            return GetCustomQueryTreeNodesList(sourcsql, vWhere, value, CustomQueryLevel_bool);
        }
        else
        {
            //直接从表中读取数据.得到数据
            return this.GetTreeNodelistByNoSqlData(strRefDataSourceKey, refText, vWhere, true, blnOnlyDisplayName, blnPopOnlySelectLastNode, value);
        }
    }

    /// <summary>
    /// Runs the custom clause with the where filter and reshapes the result for the builders: ID
    /// becomes Value, NAME becomes Text (the name match ignores case), and Code is copied into a
    /// new TCode column. The query must therefore return ID, NAME and Code columns.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GetCustomQueryTreeNodesList(string strDataSourceSqlClause, string strWhere, string value, bool blnRefCustomQueryLevel)
    {
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> nodes = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();

        Ufida.T.EAP.Data.UFTable valuesTable = null;
        valuesTable = refSetService.GetDataFromCustomQueryClause(strDataSourceSqlClause, null, strWhere, null);

        //以下代码供计算用途
        foreach (System.Data.DataColumn dc in valuesTable.DataTable.Columns)
        {
            if (String.Compare(dc.ColumnName.ToUpper(), "ID") == 0)
            {
                dc.ColumnName = "Value";
            }
            if (String.Compare(dc.ColumnName.ToUpper(), "NAME") == 0)
            {
                dc.ColumnName = "Text";
            }

        }
        System.Data.DataTable theTable = valuesTable.DataTable;
        theTable.Columns.Add("TCode", typeof(string));
        foreach (System.Data.DataRow dr in theTable.Rows)
        {
            dr["TCode"] = dr["Code"].ToString();
        }
        // Marks the TCode edits as accepted so every row is back in the Unchanged state.
        theTable.AcceptChanges();
        if (blnRefCustomQueryLevel)
        {
            // A fresh ID column is needed because the original ID column was renamed to Value
            // above; the level builder reads ID from every row.
            theTable.Columns.Add("ID", typeof(string));
            foreach (System.Data.DataRow dr in theTable.Rows)
            {
                dr["ID"] = dr["Value"].ToString();
            }
            return NewGenerateTreeView(valuesTable.DataTable, string.Empty, value);
        }
        else
        {
            return NewGenerateTreeViewWithoutLevel(valuesTable.DataTable, null, false, value);
        }
    }

    /// <summary>
    /// With an empty value every row becomes a top-level node; with a value, only rows whose
    /// IdParent equals it, ignoring case, are returned. Node values come from the Value column, and
    /// captions become "code&lt;tab&gt;text" unless blnOnlyDisplayName is set, for example TCode
    /// "01" and Text "Sales" give "01\tSales".
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> NewGenerateTreeViewWithoutLevel(System.Data.DataTable dt, string strTreeTitle, bool blnAddData, string value)
    {
        string code = string.Empty;
        string strExpanded = string.Empty;
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> nodeList = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();

        if (value == string.Empty)
        {
            string text = string.Empty;
            string strCode = string.Empty;
            string strID = string.Empty;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                text = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
                strCode = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
                code = dr["TCode"].ToString();
                // Only rows from a source that set blnIsLelverDTO are read for isEndNode and ID;
                // otherwise both stay empty.
                if (this.blnIsLelverDTO)//DTO参照树有此列
                {
                    strExpanded = dr["isEndNode"].ToString();
                    strID = dr["ID"].ToString();
                }
                if (!String.IsNullOrEmpty(code) && !this.blnOnlyDisplayName)
                {
                    text = code + this.fengefu + text;
                }
                    
                Ufida.T.BAP.Web.Base.TreeNodeInfo treenodeinfo = GetLevelNodeInfo(text, false, strCode, string.Empty, strExpanded, strID, code);
                // With no end-node marker the top-level node is treated as a leaf.
                if (strExpanded == string.Empty)
                {
                    treenodeinfo.IsLeaf = true;
                }
                if (treenodeinfo != null)
                {
                    nodeList.Add(treenodeinfo);
                }
            }
        }
        else
        {
            string parentid = value;
            string id = string.Empty;
            string idParent = string.Empty;
            string text = string.Empty;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                id = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
                idParent = (dr["IdParent"] + string.Empty) != string.Empty ? dr["IdParent"].ToString() : string.Empty;
                //这里要处理小写
                if ((idParent + string.Empty) != string.Empty && String.Compare(idParent, parentid, true) == 0)
                {
                    text = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
                    code = dr["TCode"].ToString();
                    if (this.blnIsLelverDTO)
                    {
                        strExpanded = dr["isEndNode"].ToString();
                    }
                    string strID = dr["ID"].ToString();
                    if (!String.IsNullOrEmpty(code) && !this.blnOnlyDisplayName)
                    {
                        text = code + this.fengefu + text;
                    }

                    Ufida.T.BAP.Web.Base.TreeNodeInfo treenodeinfo = GetLevelNodeInfo(text, false, id, string.Empty, strExpanded, strID, code);
                    if (treenodeinfo != null)
                    {
                        nodeList.Add(treenodeinfo);
                    }
                }
            }
        }
        return nodeList;
    }
    
    /// <summary>
    /// The top level is made of rows whose IdParent is null or blank, because DBNull plus
    /// string.Empty gives an empty string; a child request returns rows whose IdParent equals the
    /// value, ignoring case. The node value is the Value column and the ValueID attribute is the ID
    /// column.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> NewGenerateTreeView(System.Data.DataTable dt, string strTreeTitle, string value)
    {
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> nodeList = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();
        string id = string.Empty;
        string idParent = string.Empty;
        string text = string.Empty;
        string strCode = string.Empty;
        string strExpanded = string.Empty;
        if (value == string.Empty)
        {
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                idParent = (dr["IdParent"] + string.Empty) != string.Empty ? dr["IdParent"].ToString() : string.Empty;
                if ((idParent + string.Empty) == string.Empty)
                {
                    text = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
                    id = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;

                    strCode = dr["TCode"].ToString();
                    if (this.blnIsLelverDTO)
                    {
                        strExpanded = dr["isEndNode"].ToString();
                    }
                    string strID = dr["ID"].ToString();
                    if (!String.IsNullOrEmpty(strCode) && !this.blnOnlyDisplayName)
                    {
                        text = strCode + this.fengefu + text;
                    }
                    
                    Ufida.T.BAP.Web.Base.TreeNodeInfo treenodeinfo = GetLevelNodeInfo(text, false, id, string.Empty, strExpanded, strID, strCode);
                    if (treenodeinfo != null)
                    {
                        nodeList.Add(treenodeinfo);
                    }
                }
            }
        }
        else
        {
            //从parentid开始
            string parentid = value;
            string valueid = string.Empty;
            string idparent = string.Empty;
            string vtext = string.Empty;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                valueid = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
                idparent = (dr["IdParent"] + string.Empty) != string.Empty ? dr["IdParent"].ToString() : string.Empty;
                if ((idparent + string.Empty) != string.Empty && String.Compare(idparent, parentid, true) == 0)
                {
                    vtext = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
                    id = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
                    strCode = dr["TCode"].ToString();
                    if (this.blnIsLelverDTO)
                    {
                        strExpanded = dr["isEndNode"].ToString();
                    }
                    string strID = dr["ID"].ToString();
                    
                    if (!String.IsNullOrEmpty(strCode) && !this.blnOnlyDisplayName)
                    {
                        vtext = strCode + this.fengefu + vtext;
                    }

                    Ufida.T.BAP.Web.Base.TreeNodeInfo treenodeinfo = GetLevelNodeInfo(vtext, false, id, string.Empty, strExpanded, strID, strCode);
                    if (treenodeinfo != null)
                    {
                        nodeList.Add(treenodeinfo);
                    }
                }
            }
        }
        return nodeList;
    }

    /// <summary>
    /// Reads the first reference-set configuration row: a non-empty CategoryData switches to the
    /// two-pane category mode, and a non-empty TreeLevelGradeField means the data is hierarchical.
    /// Without categories one table is loaded and sent to the level or flat builder. With
    /// categories a data set is loaded: table 0 is the left list, table 1 holds the right-tree
    /// rows, and tables 2 and 3 hold the IDs those lists may show.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GetTreeNodelistByNoSqlData(string strRefDataSourceKey, string refText, string strWhere, bool blnRefPopOnlyDisplayEndNode, bool blnOnlyDisplayName, bool blnPopOnlySelectLastNode, string value)
    {
        Ufida.T.EAP.Data.UFTable refSetTable = refSetService.GetRefSetTableByDataSourceKey(strRefDataSourceKey, null);
        if (refSetTable == null || refSetTable.DataTable == null || refSetTable.DataTable.Rows.Count == 0)
        {
            throw new System.Exception("请在Eap_RefSet表中配置参照树所需记录信息!");
        }
        object categoryData = refSetTable.DataTable.Rows[0]["CategoryData"];
        string catetoryDataString = string.Empty;
        bool hasCategoryData = false;
        if ((categoryData + string.Empty) != string.Empty)
        {
            hasCategoryData = true;
            catetoryDataString = categoryData.ToString();
        }
        object treeLevelGradeField = refSetTable.DataTable.Rows[0]["TreeLevelGradeField"];
        bool canLevel = false;
        if ((treeLevelGradeField + string.Empty) != string.Empty)
        {
            canLevel = true;
        }
        string displayName = string.Empty;
        displayName = (refSetTable.DataTable.Rows[0]["DataSourceName"] + string.Empty) != string.Empty ? refSetTable.DataTable.Rows[0]["DataSourceName"].ToString() : string.Empty;
        if (!hasCategoryData)
        {
            Ufida.T.EAP.Data.UFTable valuesTable = refSetService.GetRefSelectTreeTable(strRefDataSourceKey, refText, strWhere, blnRefPopOnlyDisplayEndNode);
            System.Data.DataTable theTable1 = valuesTable.DataTable;
            string strNameSpace = theTable1.Namespace;
            string strEndNodesIDs = string.Empty;
            // A non-empty table namespace, or a data source name containing "reporttype" in any
            // case, turns on end-node handling for the rest of this instance's life.
            if (!String.IsNullOrEmpty(strNameSpace) || displayName.ToLower().IndexOf("reporttype") >= 0)
            {
                this.blnIsLelverDTO = true;
            }
            if (canLevel)
            {
                // The local strEndNodesIDs becomes the key only for "MarketingOrganOnlyTree" and
                // is passed as strTreeTitle, which switches on the special root and child rules in
                // GenerateTreeViewListWithLevel.
                if (strRefDataSourceKey == "MarketingOrganOnlyTree")
                {
                    if (strEndNodesIDs == string.Empty)
                    {
                        strEndNodesIDs = strRefDataSourceKey;
                    }
                }
                return GenerateTreeViewListWithLevel(valuesTable.DataTable, strEndNodesIDs, blnOnlyDisplayName, blnPopOnlySelectLastNode, value, this.blnIsLelverDTO);
            }
            else
            {
                return GenerateTreeViewListWithOutLevel(valuesTable.DataTable, strEndNodesIDs, blnOnlyDisplayName, blnPopOnlySelectLastNode, value);
            }
        }
        else
        {
            //允许分类数据源
            System.Data.DataSet dsvaluesTable = refSetService.GetRefSelectTreeDataSet(strRefDataSourceKey, refText, strWhere, blnRefPopOnlyDisplayEndNode);
            if (value == string.Empty)
            {
                //这种情况下，第一个表是左树，后面的表是对应右树的东西
                return GetTreeViewWithoutLevelMultleTree(dsvaluesTable.Tables[0], string.Empty, true, blnOnlyDisplayName, dsvaluesTable.Tables[2]);
            }
            else
            {
                if (canLevel)
                {
                    // Right-tree rows are filtered against Tables[3]; the left table's name is
                    // passed along so the level builder can tell whether the clicked node came
                    // from the left list.
                    return GetChildNodesListWithLevel(dsvaluesTable.Tables[1], dsvaluesTable.Tables[0].TableName, value, dsvaluesTable.Tables[3]);
                }
                else
                {
                    return GetChildNodesNoLevel(dsvaluesTable.Tables[1], dsvaluesTable.Tables[0].TableName,value, dsvaluesTable.Tables[3]);
                }
            }
        }
        
    }

    /// <summary>
    /// Removes rows of dt whose ID is missing from turetable, working backward so a removal does
    /// not shift a row that has not been checked yet; this changes the caller's data-set table. It
    /// then returns rows whose RelationCodeField equals parentid ignoring case, with or without
    /// braces, so "{A1}" matches "A1".
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GetChildNodesNoLevel(System.Data.DataTable dt, string tablename, string parentid, System.Data.DataTable turetable)
    {
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> childlist = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();
        string code = string.Empty;
        for (int i = dt.Rows.Count - 1; i >= 0; i--)
        {
            if (!CheckRowInThisTable(dt.Rows[i], turetable))
            {
                dt.Rows.Remove(dt.Rows[i]);
            }
        }
        if (dt.Rows.Count == 0)
        {
            return childlist;
        }
        foreach (System.Data.DataRow dr in dt.Rows)
        {
            // Reading a Deleted row's values throws, so such rows are skipped.
            if (dr.RowState == System.Data.DataRowState.Deleted)
            {
                continue;
            }
            // Rows with a null or blank RelationCodeField are never children of any node.
            if (String.Concat(dr["RelationCodeField"], string.Empty) == string.Empty)
            {
                continue;
            }
            if (String.Compare(dr["RelationCodeField"].ToString().ToUpper(), parentid.ToUpper(), true) == 0 || 
                String.Compare(dr["RelationCodeField"].ToString().Replace("{", string.Empty).Replace("}", string.Empty).ToUpper(), parentid.ToUpper(), true) == 0)
            {
                string id = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
                string text = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
                code = dr["TCode"].ToString();
                string strExpanded = dr["isEndNode"].ToString();
                string strID = dr["ID"].ToString();
                if (!String.IsNullOrEmpty(code) && !this.blnOnlyDisplayName)
                {
                    text = code + this.fengefu + text;
                }
                // Passing dt.TableName makes the node value "RightTable:id", so a click on it sets
                // curTableName to the right table's name.
                Ufida.T.BAP.Web.Base.TreeNodeInfo node = GetLevelNodeInfo(text, false, id, dt.TableName, strExpanded, strID, code);
                if (node != null)
                {
                    node.Attributes.Add("IsRightTree", true);
                    childlist.Add(node);
                }
            }
        }
        return childlist;
    }
    
    /// <summary>
    /// The first pass returns top rows of the right tree (blank IdParent) linked to the clicked
    /// left-list item through RelationCodeField, and only when curTableName equals the left table's
    /// name. If that pass finds nothing, a second pass returns rows whose IdParent equals parentid,
    /// with or without braces. For example "Dept:5" from the left list takes the first pass, while
    /// "Person:9" from the right tree fails the table check and is served by the second pass.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GetChildNodesListWithLevel(System.Data.DataTable dt, string tablename, string parentid, System.Data.DataTable turetable)
    {
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> childlist = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();
        string code = string.Empty;
        Ufida.T.BAP.Web.Base.TreeNodeInfo node = null;
        for (int i = dt.Rows.Count - 1; i >= 0; i--)
        {
            if (!CheckRowInThisTable(dt.Rows[i], turetable))
            {
                dt.Rows.Remove(dt.Rows[i]);
            }
        }
        if (dt.Rows.Count == 0)
        {
            return childlist;
        }
        foreach (System.Data.DataRow dr in dt.Rows)
        {
            if (dr.RowState == System.Data.DataRowState.Deleted)
            {
                continue;
            }
            if (String.Concat(dr["RelationCodeField"], string.Empty) == string.Empty)
            {
                continue;
            }
            //Parent == null && table 
            if (String.Concat(dr["IdParent"], string.Empty) != string.Empty)
            {
                continue;
            }
            // curTableName holds the prefix of the clicked node's value, written by LoadTreeNodes
            // earlier in the same call.
            if (this.curTableName != tablename)
            {
                continue;
            }
            if ((parentid + string.Empty) == string.Empty)
            {
                continue;
            }
            if (String.Compare(dr["RelationCodeField"].ToString().ToUpper(), parentid.ToUpper(), true) == 0 ||
                String.Compare(dr["RelationCodeField"].ToString().Replace("{", string.Empty).Replace("}", string.Empty).ToUpper(), parentid.ToUpper(), true) == 0)
            {
                string id = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
                string text = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
                code = dr["TCode"].ToString();
                string strExpanded = dr["isEndNode"].ToString();
                string strID = dr["ID"].ToString();
                if (!String.IsNullOrEmpty(code) && !this.blnOnlyDisplayName)
                {
                    text = code + this.fengefu + text;
                }

                node = GetLevelNodeInfo(text, false, id, dt.TableName, strExpanded, strID, code);
                // isEndNode "1" makes a leaf; any other value leaves the node expandable.
                if (strExpanded == "1")
                {
                    node.IsLeaf = true; //end node
                }
                else
                {
                    node.IsLeaf = false;
                }


                if (node != null)
                {
                    node.Attributes.Add("IsRightTree", true);
                    childlist.Add(node);
                }
            }

        }
        // Reached when the clicked node is a right-tree node, or when a left item has no linked
        // top rows.
        if (childlist.Count == 0)
        {
            string pid = parentid;
            string id = string.Empty;
            string idparent = string.Empty;
            string text = string.Empty;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                id = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
                idparent = (dr["IdParent"] + string.Empty) != string.Empty ? dr["IdParent"].ToString() : string.Empty;

                if (!((idparent + string.Empty) != string.Empty))
                {
                    continue;
                }
                // Skips the row only when IdParent matches neither as it stands nor with braces
                // removed; both comparisons ignore case.
                if (String.Compare(idparent, pid, true) != 0 && 
                    String.Compare(idparent.Replace("{", string.Empty).Replace("}", string.Empty), pid, true) != 0)
                {
                    continue;
                }
                text = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
                code = dr["TCode"].ToString();
                string strExpanded = dr["isEndNode"].ToString();
                string strID = dr["ID"].ToString();
                if (!String.IsNullOrEmpty(code) && !this.blnOnlyDisplayName)
                {
                    text = code + this.fengefu + text;
                }
                node = GetLevelNodeInfo(text, false, id, dt.TableName, strExpanded, strID, code);
                if (strExpanded == "1")
                {
                    node.IsLeaf = true; //end node
                }
                else
                {
                    node.IsLeaf = false;
                }

                // Set through the indexer as the string "true", whereas the first pass adds the
                // boolean true.
                node.Attributes["IsRightTree"] = "true";

                if (node != null)
                {
                    childlist.Add(node);
                }
            }
        }
        return childlist;
    }
    
    /// <summary>
    /// Builds a node whose caption and value are trimmed copies of strName and strCode; a non-empty
    /// table name turns the value into "Table:code", for example "Person" and " 9 " give
    /// "Person:9", which LoadTreeNodes later splits. The attributes keep the end-node flag, the ID,
    /// the separator, the untrimmed caption and the code.
    /// </summary>
    private Ufida.T.BAP.Web.Base.TreeNodeInfo GetLevelNodeInfo(string strName, bool expanded, string strCode, string strTableName, string strIsEndNode, string strID, string strTCode)
    {
        Ufida.T.BAP.Web.Base.TreeNodeInfo node = new Ufida.T.BAP.Web.Base.TreeNodeInfo();
        node.Text = strName.Trim();
        node.Value = strCode.Trim();

        if (strTableName != string.Empty)
        {
            node.Value = strTableName + ":" + node.Value;
        }
        node.Attributes.Add("IsEndNode", strIsEndNode);
        node.Attributes.Add("ValueID", strID);
        node.Attributes.Add("fengefu", this.fengefu);
        node.Attributes.Add("strName", strName);
        node.Attributes.Add("TCode", strTCode);
        return node;
    }

    /// <summary>
    /// At the root, rows with a blank IdParent qualify, and for "MarketingOrganOnlyTree" every row
    /// does. For a child request, a DataView filters on IdParent. Nodes are added only inside the
    /// blnIsLelverDTO branches, so with that flag false the result is an empty list. Outside the
    /// special source, end nodes are always added, while inner nodes are added only when
    /// IsHaveChildNode finds an end node below them.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GenerateTreeViewListWithLevel(System.Data.DataTable dt, string strTreeTitle, bool blnOnlyDisplayName, bool blnPopOnlySelectLastNode, string parentid, bool blnIsLelverDTO)
    {
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> nodeList = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();
        string idParent = string.Empty;
        string strExpanded = string.Empty;
        Ufida.T.BAP.Web.Base.TreeNodeInfo node = null;

        if (parentid == string.Empty)
        {
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                idParent = (dr["IdParent"] + string.Empty) != string.Empty ? dr["IdParent"].ToString() : string.Empty;
                // Clearing idParent makes every row of this source a root candidate;
                // MarketingOrgan_IsHaveChildNode then decides which ones to keep.
                if (parentid == string.Empty && strTreeTitle == "MarketingOrganOnlyTree")
                {
                    idParent = string.Empty;
                }
                if (idParent == string.Empty)
                {
                    node = ChangeDataRowToNode(dr, blnOnlyDisplayName, blnPopOnlySelectLastNode);
                    bool blnIsChilHaveEndNodeCount = true; 
                    if (blnIsLelverDTO)//DTO参照树
                    {
                        strExpanded = dr["isEndNode"].ToString();
                        if (strTreeTitle == "MarketingOrganOnlyTree")
                        {
                            if (strExpanded == "1")
                            {
                                node.IsLeaf = true; //end node
                            }
                            else
                            {
                                node.IsLeaf = false;
                            }
                            blnIsChilHaveEndNodeCount = MarketingOrgan_IsHaveChildNode(dr, dt, true);
                            if (node != null)
                            {
                                if (blnIsChilHaveEndNodeCount)//都全为End 则不显示此节点
                                {
                                    nodeList.Add(node);
                                }
                            }
                        }
                        else
                        {
                            if (strExpanded == "1")
                            {
                                node.IsLeaf = true; //end node
                                nodeList.Add(node);
                            }
                            else
                            {
                                node.IsLeaf = false;
                                blnIsChilHaveEndNodeCount = IsHaveChildNode(dr["id"], dt);
                                if (node != null)
                                {
                                    if (blnIsChilHaveEndNodeCount)//都全为End 则不显示此节点
                                    {
                                        nodeList.Add(node);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            string pid = parentid;
            string idparent;
            DataView dv;
            //从parentid开始
            dv = new DataView(dt);
            // Single quotes in the parent id are doubled to keep the filter expression valid; for
            // example "O'1" gives IdParent='O''1'.
            dv.RowFilter = "IdParent='" + pid.Replace("'", "''") + "'";
            foreach (DataRowView drv in dv)
            {
                DataRow dr = drv.Row;
                idparent = (dr["IdParent"] + string.Empty) != string.Empty ? dr["IdParent"].ToString() : string.Empty;
                // Rechecks the match trimmed and ignoring case on top of the view's filter.
                if (pid.ToLower().Trim() == idparent.Trim().ToLower())
                {
                    node = ChangeDataRowToNode(dr, blnOnlyDisplayName, blnPopOnlySelectLastNode);
                    if (blnIsLelverDTO)
                    {
                        //判断有无孩子节点 + 孩子节点是否全都规定的最后一项
                        bool strCanAddChild = true;//判断有无孩子节点 : 无：false 有：true
                        strExpanded = dr["isEndNode"].ToString();//获取自动标记
                        if (strTreeTitle == "MarketingOrganOnlyTree")
                        {
                            if (strExpanded == "1")
                            {
                                node.IsLeaf = true; //end node
                            }
                            else
                            {
                                node.IsLeaf = false;
                            }
                            // In this branch strCanAddChild never changes from true, so every
                            // child of the special source is added.
                            if (node != null)
                            {
                                if (strCanAddChild)//都全为End 则不显示此节点
                                {
                                    nodeList.Add(node);
                                }
                            }
                        }
                        else
                        {
                            if (strExpanded == "1")
                            {
                                node.IsLeaf = true; //end node
                                nodeList.Add(node);
                            }
                            else
                            {
                                node.IsLeaf = false;
                                strCanAddChild = IsHaveChildNode(dr["id"], dt);
                                //添加节点到前台
                                if (strCanAddChild)//都全为End 则不显示此节点
                                {
                                    nodeList.Add(node);
                                }
                            }
                        }
                    }
                }
            }
        }
        return nodeList;
    }

    /// <summary>
    /// Depth-first search that returns true once any descendant of nid has IsEndNode "1"; rows are
    /// matched with object Equals, so the IdParent and id values must be of the same type (a boxed
    /// int never equals a string), and a DBNull parent matches no id.
    /// </summary>
    private bool IsHaveChildNode(object nid, System.Data.DataTable dt)
    {
        bool result = false;
        foreach (System.Data.DataRow childrow in dt.Rows)
        {
            //取父节点相等的第一个Child
            if (childrow["IdParent"] != null && childrow["IdParent"].Equals(nid))
            {
                if (childrow["IsEndNode"].ToString() == "1")//有孩子节点
                {
                    result = true;
                    break;
                }
                else//此子节点为中间节点
                {
                    if (IsHaveChildNode(childrow["id"], dt))//取到该节点的子节点与IsEnd比较
                    {
                        result = true;
                        break;
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns true when the table has exactly one row; an empty table gives false. Otherwise it
    /// returns true when some row is a child of nid and, if IsCheckParent is set, nid's own parent
    /// is absent from the table, which keeps branches that sit at the top of the loaded data.
    /// </summary>
    private bool MarketingOrgan_IsHaveChildNode(System.Data.DataRow nid, System.Data.DataTable dt, bool IsCheckParent)
    {
        bool result = false;

        foreach (System.Data.DataRow childrow in dt.Rows)
        {

            //取父节点相等的第一个Child
            if (dt.Rows.Count == 1)
            {
                result = true;
                break;
            }
            if (childrow["IdParent"].Equals(nid["id"]))
            {
                if (IsCheckParent)
                {
                    if (MarketingOrgan_IsNoHaveParentNode(nid["IdParent"], dt))
                    {
                        result = true;
                        break;
                    }
                }
                else
                {
                    result = true;
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// True when no row's Id equals nid, meaning the parent is not among the loaded rows.
    /// </summary>
    private bool MarketingOrgan_IsNoHaveParentNode(object nid, System.Data.DataTable dt)
    {
        foreach (System.Data.DataRow childrow in dt.Rows)
        {

            //取父节点相等的第一个Child
            if (childrow["Id"].Equals(nid))
            {
                return false;
            }
        }

        return true;
    }
    
    /// <summary>
    /// Returns null for a null or empty table, unlike the other builders, which return an empty
    /// list. Only the top level is produced, so a child request gives an empty list.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GenerateTreeViewListWithOutLevel(System.Data.DataTable dt, string strTreeTitle, bool blnOnlyDisplayName, bool blnPopOnlySelectLastNode, string parentid)
    {
        if (dt == null || dt.Rows.Count == 0)
        {
            return null;
        }
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> nodeList = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();
        string code = string.Empty;
        System.Data.DataRow[] dr = null;
        Ufida.T.BAP.Web.Base.TreeNodeInfo node = null;
        if ((parentid == string.Empty) && (dt != null && dt.Rows.Count > 0))
        {
            foreach (System.Data.DataRow row in dt.Rows)
            {
                node = ChangeDataRowToNode(row, blnOnlyDisplayName, blnPopOnlySelectLastNode);
                // Every node here is forced to be a leaf, overriding the value set by
                // ChangeDataRowToNode.
                node.IsLeaf = true; //end node
                if (node != null)
                {
                    nodeList.Add(node);
                }
            }
        }
        return nodeList;
    }

    /// <summary>
    /// Uses the blnOnlyDisplayName parameter rather than the field when deciding on the code
    /// prefix. IsLeaf follows blnPopOnlySelectLastNode, and no IsEndNode attribute is added, unlike
    /// GetLevelNodeInfo.
    /// </summary>
    private Ufida.T.BAP.Web.Base.TreeNodeInfo ChangeDataRowToNode(System.Data.DataRow dr, bool blnOnlyDisplayName, bool blnPopOnlySelectLastNode)
    {
        if (dr == null)
        {
            return null;
        }
        string id = string.Empty;
        string idparent = string.Empty;
        string text = (dr["Text"] + string.Empty) != string.Empty ? dr["Text"].ToString() : string.Empty;
        string strCode = (dr["Value"] + string.Empty) != string.Empty ? dr["Value"].ToString() : string.Empty;
        string code = dr["TCode"].ToString();
        if (!String.IsNullOrEmpty(code) && !blnOnlyDisplayName)
        {
            text = code + this.fengefu + text;
        }
        string strID = dr["ID"].ToString();
        Ufida.T.BAP.Web.Base.TreeNodeInfo node = new Ufida.T.BAP.Web.Base.TreeNodeInfo();
        node.Text = text.Trim();
        node.Value = strID.Trim();//这里存储的是相同的ID Value 将ValueID写入 当Drop时将值传到Label显示
        //不可以被选中的节点
        if (!blnPopOnlySelectLastNode)
        {
            node.IsLeaf = false;
        }
        else
        {
            node.IsLeaf = true;
        }
        node.Attributes.Add("ValueID", strID);
        node.Attributes.Add("fengefu", this.fengefu);
        node.Attributes.Add("strName", text);
        node.Attributes.Add("TCode", code);
        return node;
    }

    /// <summary>
    /// Drops left-list rows whose ID is missing from turetable, again changing the data-set table
    /// in place. Each remaining row becomes an expandable node marked IsLeftTree, with the value
    /// "LeftTable:ID", so a click reports the left table name through curTableName.
    /// </summary>
    private System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> GetTreeViewWithoutLevelMultleTree(System.Data.DataTable dt, string strTreeTitle, bool blnAddData, bool blnOnlyDisplayName, System.Data.DataTable turetable)
    {
        System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo> nodeList = new System.Collections.Generic.List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();
        for (int i = dt.Rows.Count - 1; i >= 0; i--)
        {
            if (!CheckRowInThisTable(dt.Rows[i], turetable))
            {
                dt.Rows.Remove(dt.Rows[i]);
            }
        }
        string code = string.Empty;
        if (dt != null && dt.Rows.Count > 0)
        {
            foreach (System.Data.DataRow row in dt.Rows)
            {
                Ufida.T.BAP.Web.Base.TreeNodeInfo node = ChangeDataRowToNode(row, blnOnlyDisplayName, false);
                node.Attributes.Add("IsLeftTree", "true");
                node.Value = dt.TableName + ":" + node.Value;
                nodeList.Add(node);
            }
        }
        return nodeList;
    }

    /// <summary>
    /// Builds the filter ID='&lt;value&gt;' from the row's ID, for example ID='42', and returns
    /// true when Select finds at least one matching row; string comparison follows the table's
    /// CaseSensitive setting.
    /// </summary>
    private bool CheckRowInThisTable(System.Data.DataRow dr, System.Data.DataTable dt)
    {
        bool result = false;
        System.Data.DataRow[] ds = null;
        ds = dt.Select("ID='" + dr["ID"] + "'");
        result = ds != null && ds.Length != 0;

        return result;
    }

    /// <summary>
    /// Prepares a custom query result the same way as GetCustomQueryTreeNodesList (renamed Value
    /// and Text columns, TCode, plus ID in level mode) but returns the table instead of nodes; both
    /// branches return the same table object.
    /// </summary>
    private System.Data.DataTable GetDataSourceSqlClause(string strDataSourceSqlClause, string strWhere, bool blnRefCustomQueryLevel)
    {
        Ufida.T.EAP.Data.UFTable valuesTable = null;
        valuesTable = refSetService.GetDataFromCustomQueryClause(strDataSourceSqlClause, null, strWhere, null);

        //以下代码供计算用途
        foreach (System.Data.DataColumn dc in valuesTable.DataTable.Columns)
        {
            if (String.Compare(dc.ColumnName.ToUpper(), "ID") == 0)
            {
                dc.ColumnName = "Value";
            }
            if (String.Compare(dc.ColumnName.ToUpper(), "NAME") == 0)
            {
                dc.ColumnName = "Text";
            }

        }
        System.Data.DataTable theTable = valuesTable.DataTable;
        theTable.Columns.Add("TCode", typeof(string));
        foreach (System.Data.DataRow dr in theTable.Rows)
        {
            dr["TCode"] = dr["Code"].ToString();
        }
        theTable.AcceptChanges();
        if (blnRefCustomQueryLevel)
        {
            theTable.Columns.Add("ID", typeof(string));
            foreach (System.Data.DataRow dr in theTable.Rows)
            {
                dr["ID"] = dr["Value"].ToString();
            }

            return theTable;
        }
        else
        {
            return theTable;
        }
    }

    /// <summary>
    /// Reads the parameter through PowerRequest; refWhere, refTreeWhere and refDataSourceSql are
    /// also base64-decoded here, before any URL decoding done by the caller.
    /// </summary>
    private string TQueryString(string strQueryString)
    {
        string strstr = PowerRequest.QueryString(this.Page, strQueryString);

        if (strQueryString == "refWhere" || strQueryString == "refTreeWhere" || strQueryString == "refDataSourceSql")
        {
            strstr = Decode(strstr);
        }

        return strstr;
    }

    /// <summary>
    /// Passes the optional encoding straight through to the base64 helper, with null when it is
    /// omitted.
    /// </summary>
    private static string Decode(string para, System.Text.Encoding encoding = null)
    {
        return Ufida.T.BAP.Base.Util.BaseUtil.NewBase64Decode(para, encoding);
    }

    /// <summary>
    /// JavaScript-style unescape: %XX and %uXXXX sequences become characters, for example "a%20b"
    /// gives "a b".
    /// </summary>
    private string Unescape(string value)
    {
        return Microsoft.JScript.GlobalObject.unescape(value);
    }

    /// <summary>
    /// True for values in the "key@name" form, with "key" in any letter case; such values are
    /// resolved through ParseWhere instead of being base64-decoded.
    /// </summary>
    private bool IsPresetCode(string presetWhere)
    {
        return this.regKey.IsMatch(presetWhere);
    }

    /// <summary>
    /// Returns the text after "key@", for example "Key@Dept" gives "Dept", or an empty string when
    /// the value does not match.
    /// </summary>
    private string GetPresetKey(string paraKey)
    {
        System.Text.RegularExpressions.Match s = this.regKey.Match(paraKey);
        return s.Groups["KEY"].Value;
    }
}
