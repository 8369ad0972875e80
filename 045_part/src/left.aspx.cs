/*
 * Builds the left-hand tree of a report reference page: on load it sets client script paths and a
 * title, then answers tree-expansion requests with lists of TreeNodeInfo built from report service
 * data. LoadTreeNodes takes rows from a single service table, while LoadReportTree and
 * LoadTemplateToTree walk report types by ParentID and fall back to the templates of a type and,
 * for the report tree, to the reports of a template. Node values are encoded as "id#parent#kind"
 * strings, so a later expansion can send back the id and kind. IsLeafNode decides each node's leaf
 * flag by querying the same services again for children.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using AjaxPro;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.Aop;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.EAP.Data;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.Print.Utils;

/// <summary>
/// AjaxPro exposes the page's AjaxMethod members to client script under the namespace RefLeft, and
/// IRequiresSessionState gives those requests read/write access to session state.
/// </summary>
[AjaxNamespace("RefLeft")]
public class FormReport_Ref_left : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    #region 控件

    protected System.Web.UI.HtmlControls.HtmlHead Head1;

    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #endregion

    #region 属性

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    #endregion

    #region 变量

    private IReportType _IReportType;
    /// <summary>
    /// 展开节点图标地址
    /// </summary>
    private string expandedUrl = string.Empty;
    /// <summary>
    /// 收缩节点图标地址
    /// </summary>
    private string imageUrl = string.Empty;
    /// <summary>
    /// 报表界面标题
    /// </summary>
    protected string leftTitle = string.Empty;

    /// <summary>
    /// Filled in InitForm from the request value named formulaName.
    /// </summary>
    protected string formulaName = string.Empty;
    /// <summary>
    /// 单据对象相关封装js地址
    /// </summary>
    protected string billOneJsPath = string.Empty;

    /// <summary>
    /// These three script paths are set only when TUFOPrintHelper.IsTplusBrowser() returns false;
    /// otherwise they stay empty strings.
    /// </summary>
    protected string billOneHelperJsPath = string.Empty;
    /// <summary>
    /// 单据onload函数相关js地址
    /// </summary>
    protected string onload = string.Empty;

    #endregion

    #region 页面事件

    protected void Page_Load(object sender, EventArgs e)
    {
        // The script paths are set before the user check, so they are filled even when there is no
        // current user.
        InitRelyJs();
        // Nothing here returns after HandleException, so the Ajax registration and InitForm still
        // follow unless that call ends the request.
        if (CurrentUser == null)
        {
            HandleException();
        }

        try
        {
            // Registration lets client script call LoadTreeNodes; a failure is passed to the
            // page's exception handler, and InitForm still runs afterwards.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_Ref_left));
        }
        catch (System.Exception ex)
        {
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
        this.InitForm();
    }


    /// <summary>
    /// 非T+浏览器时加载单据相关js
    /// </summary>
    protected void InitRelyJs()
    {
        bool isIntoTplus = TUFOPrintHelper.IsTplusBrowser();
        if (!isIntoTplus)
        {
            this.billOneHelperJsPath = "../js/BillOneHelper/BillOneHelper.js";
            this.billOneJsPath = "../js/BillOneHelper/BillOne.js";
            this.onload = "../FormReport_New/onloadJs/onload.js";
        }
    }

    #endregion

    protected override void InitForm()
    {
        // A RemoteQuery operator gets the title resource FP0117, and every other operator type
        // gets FP0150.
        if (CurrentOperatorType == OperatorType.RemoteQuery)
        {
            leftTitle = GetResourceName("FP0117");
        }
        else
        {
            leftTitle = GetResourceName("FP0150");
        }
        formulaName = HttpGetter.GetString("formulaName");
    }

    #region 私有方法

    #region 树节

    #region remote树节点操作

    /// <summary>
    /// The CurrentOperatorType parameter hides the page property of the same name, so the string
    /// sent by the client is what reaches GetRefTreeTable.
    /// </summary>
    [AjaxMethod]
    public List<TreeNodeInfo> LoadTreeNodes(string value, int level, string valueType, string CurrentOperatorType)
    {
        List<TreeNodeInfo> tncList = new List<TreeNodeInfo>();
        // A "root" or empty value is sent to the service as the id "0".
        string rootid = (value == "root" || value == string.Empty) ? "0" : value;
        UFTable dtRef = null;
        IReportInterface iReportInterface = ServiceFactory.getService() as IReportInterface;
        dtRef = iReportInterface.GetRefTreeTable(rootid, valueType, CurrentOperatorType);
        TreeNodeInfo tnode = null;
        // firstLevel holds the TypeLevel of the first row, and only rows at that same level become
        // nodes; for example, rows with levels 2, 3, 2 give two nodes. An empty table gives an
        // empty list.
        int firstLevel = -1;
        int currentLevel;//当前树层级
        bool isLeaf = false;
        foreach (DataRow dr in dtRef.DataTable.Rows)
        {
            isLeaf = Convert.ToBoolean(dr["isType"]);
            currentLevel = (Convert.ToInt32(dr["TypeLevel"]));
            if (firstLevel == -1)
            {
                firstLevel = currentLevel;
            }
            if (currentLevel == firstLevel)
            {
                tnode = new TreeNodeInfo();
                tnode.Text = dr["Name"].ToString();
                tnode.Value = dr["value"].ToString();
                tnode.Level = currentLevel.ToString();
                // The leaf flag comes from the IsEndNode column.
                tnode.IsLeaf = Convert.ToBoolean(dr["IsEndNode"]);
                tncList.Add(tnode);
            }
        }
        return tncList;
    }

    #endregion

    #region Ref树节点操作

    /// <summary>
    /// 装载报表树
    /// </summary>
    /// <param name="value"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public List<TreeNodeInfo> LoadReportTree(string value, int level, string ValueType)
    {
        // Builds one level of the type → template → report tree; level is only passed on to
        // IsLeafNode.
        List<TreeNodeInfo> tncList = new List<TreeNodeInfo>();
        TreeNodeInfo tempNode = null;
        IReportType service = ServiceFactory.getService() as IReportType;
        List<ReportTypeDTO> reportTypes = service.GetAllReportType();
        // For the root, value becomes the TypeID of the last type with an empty ParentID; if there
        // is none, value stays "root" or empty.
        if (value == "root" || value == string.Empty)
        {
            foreach (ReportTypeDTO item in reportTypes)
            {
                if (string.IsNullOrEmpty(item.ParentID))
                {
                    value = item.TypeID;
                }
            }
        }
        foreach (ReportTypeDTO item in reportTypes)
        {
            if (item.ParentID == value)
            {
                tempNode = new TreeNodeInfo();

                tempNode.Text = item.TypeName;
                // For example, type 12 under type 3 gives "12#3#Type".
                tempNode.Value = item.TypeID + "#" + item.ParentID + "#" + "Type";
                tempNode.IsLeaf = IsLeafNode(item.TypeID, level, "Type", true);
                tncList.Add(tempNode);

            }
        }

        // Templates are listed only when the type has no child types and the caller marked the
        // node as "Type"; value is then the type ID.
        if (tncList.Count == 0 && ValueType == "Type")
        {
            ITemplateInterface ts = ServiceFactory.getService() as ITemplateInterface;
            List<ReportTemplateBasicDTO> templates = ts.GetTemplateBasicByTypeID(Ufida.T.TUFO.FormReport.DTO.ReportSubSysDTO.AP, value);

            foreach (ReportTemplateBasicDTO t in templates)
            {
                if (t.TypeID == value)
                {
                    tempNode = new TreeNodeInfo();

                    tempNode.Text = t.Name;
                    tempNode.Value = t.TemplateID + "#" + value + "#" + "Template";
                    tempNode.IsLeaf = IsLeafNode(t.TemplateID, level, "Template", true);
                    tncList.Add(tempNode);
                }
            }
        }

        // Reports are listed only when nothing was found so far and the caller marked the node as
        // "Template"; the nodes come from GetReportBasicByTemplateID(value).
        if (tncList.Count == 0 && ValueType == "Template")
        {
            IReportInterface rs = ServiceFactory.getService() as IReportInterface;
            List<ReportBasicDTO> reports = rs.GetReportBasicBySubSys(this.CurrentSubSys);
            reports = rs.GetReportBasicByTemplateID(value);

            foreach (ReportBasicDTO r in reports)
            {
                tempNode = new TreeNodeInfo();

                tempNode.Text = r.ReportName;
                tempNode.Value = r.ReportID + "#" + value + "#" + "Report";
                // With ValueType "Report", only the report check in IsLeafNode applies, and it
                // looks for reports whose TemplateId equals this report's ID.
                tempNode.IsLeaf = IsLeafNode(r.ReportID, level, "Report", true);
                tncList.Add(tempNode);

            }
        }
        return tncList;
    }

    #endregion

    #region 模板树节点操作

    /// <summary>
    /// 装载模板树
    /// </summary>
    /// <param name="value"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public List<TreeNodeInfo> LoadTemplateToTree(string value, int level)
    {
        List<TreeNodeInfo> tncList = new List<TreeNodeInfo>();
        TreeNodeInfo tempNode = null;
        IReportType service = ServiceFactory.getService() as IReportType;
        List<ReportTypeDTO> reportTypes = service.GetAllReportType();
        if (value == "root" || value == string.Empty)
        {
            foreach (ReportTypeDTO item in reportTypes)
            {
                if (string.IsNullOrEmpty(item.ParentID))
                {
                    value = item.TypeID;
                }
            }
        }
        foreach (ReportTypeDTO item in reportTypes)
        {
            if (item.ParentID == value)
            {
                tempNode = new TreeNodeInfo();

                tempNode.Text = item.TypeName;
                tempNode.Value = item.TypeID + "#" + item.ParentID + "#" + "Type";
                tempNode.IsLeaf = IsLeafNode(item.TypeID, level, "Type", true);
                tncList.Add(tempNode);

            }
        }

        // Unlike LoadReportTree, templates are listed whenever there are no child types, whatever
        // kind the expanded node has.
        if (tncList.Count == 0)
        {
            ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
            List<ReportTemplateBasicDTO> templates = templateService.GetTemplateBasicByTypeID(Ufida.T.TUFO.FormReport.DTO.ReportSubSysDTO.AP, value);

            foreach (ReportTemplateBasicDTO t in templates)
            {
                if (t.TypeID == value)
                {
                    tempNode = new TreeNodeInfo();

                    tempNode.Text = t.Name;
                    tempNode.Value = t.TemplateID + "#" + value + "#" + "Template";
                    // isReport is false, so IsLeafNode skips every check for a template and the
                    // template is shown as a leaf.
                    tempNode.IsLeaf = IsLeafNode(t.TemplateID, level, "Template", false);
                    tncList.Add(tempNode);
                }
            }
        }

        return tncList;
    }

    #endregion

    #region 判读是否是叶子节点

    /// <summary>
    /// 判读是否是叶子节点
    /// </summary>
    /// <param name="typeID"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    private bool IsLeafNode(string typeID, int level, string ValueType, bool isReport)
    {
        // Starts as a leaf, and each check below can only clear the flag. Each call fetches the
        // type, template or report lists again.
        bool isLeaf = true;

        // A type that is the ParentID of any other type is not a leaf.
        if (isLeaf && ValueType == "Type")
        {
            IReportType service = ServiceFactory.getService() as IReportType;
            List<ReportTypeDTO> reportTypes = service.GetAllReportType();
            foreach (ReportTypeDTO item in reportTypes)
            {
                if (typeID == item.ParentID)
                {
                    isLeaf = false;
                    break;
                }
            }
        }

        // Checked only when no child type was found: a type that owns templates in the AP
        // subsystem is not a leaf.
        if (isLeaf && ValueType == "Type")
        {
            ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;
            List<ReportTemplateBasicDTO> templates = service.GetTemplateBasicByTypeID(Ufida.T.TUFO.FormReport.DTO.ReportSubSysDTO.AP, typeID);
            foreach (ReportTemplateBasicDTO t in templates)
            {
                if (t.TypeID == typeID)
                {
                    isLeaf = false;
                    break;
                }
            }
        }

        // The report check runs for every kind when isReport is true, including "Type", where the
        // type ID is used as a template ID. For example, a "Template" node with one matching
        // report is not a leaf.
        if (isLeaf)
        {
            if (isReport)
            {
                IReportInterface rs = ServiceFactory.getService() as IReportInterface;
                List<ReportBasicDTO> reports = rs.GetReportBasicByTemplateID(typeID);
                foreach (ReportBasicDTO r in reports)
                {
                    if (r.TemplateId == typeID)
                    {
                        isLeaf = false;
                        break;
                    }
                }
            }
        }
        return isLeaf;
    }

    #endregion

    #endregion

    #endregion
}
