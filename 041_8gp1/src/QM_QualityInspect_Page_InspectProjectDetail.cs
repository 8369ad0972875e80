/*
 * Sets up an inspection-detail entry page and serves it Ajax lookups for inspection projects,
 * quality-inspect details, inspection plans and inspection-result names. On the first request,
 * Page_Load loads the voucher layout and appends one enum-bound grid column per inspection detail,
 * using AddTableColumn and AddColumnGroup. The count comes from the InspectDetailCount query value
 * and defaults to 10. The AjaxPro methods each use one of the service instances that the field
 * initializers obtain from the service factory. Comma-separated code and ID strings from the
 * client pass through BuildQuotedInList or BuildIdInList before they are built into the "in (...)"
 * filters handed to the services.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Caching;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.QM.Interface;
using Ufida.T.QM.DTO;
using Ufida.T.EAP.WebControls.Grid;

/// <summary>
/// 检验项目明细录入页面及其Ajax操作
/// </summary>
[AjaxPro.AjaxNamespaceAttribute("InspectProjectDetailsAjax")]
public partial class QM_QualityInspect_Page_InspectProjectDetail : Ufida.T.EAP.BasePage
{
    /// <summary>
    /// 检验项目定义服务
    /// </summary>
    private IInspectProjectService inspectProjectService = Ufida.T.EAP.Aop.ServiceFactory.getService(typeof(IInspectProjectService)) as IInspectProjectService;

    /// <summary>
    /// 检验方案服务
    /// </summary>
    private IInspectPlanService inspectPlanService = Ufida.T.EAP.Aop.ServiceFactory.getService(typeof(IInspectPlanService)) as IInspectPlanService;

    /// <summary>
    /// 质检公共服务
    /// </summary>
    private IQualityInspectCommon qualityInspectCommonService = Ufida.T.EAP.Aop.ServiceFactory.getService(typeof(IQualityInspectCommon)) as IQualityInspectCommon;

    /// <summary>
    /// 枚举服务
    /// </summary>
    private Ufida.T.EAP.Interface.IEnumService enumService = Ufida.T.EAP.Aop.ServiceFactory.getService(typeof(Ufida.T.EAP.Interface.IEnumService)) as Ufida.T.EAP.Interface.IEnumService;

    /// <summary>
    /// Assigned only inside the first-load branch of Page_Load, so on postback requests this field
    /// stays null.
    /// </summary>
    private Ufida.T.EAP.WebController.VoucherHelper vh;
    private Ufida.T.EAP.DataStruct.Context.UserInfo user;

    /// <summary>
    /// Every request registers the Ajax type and applies the control CSS, while the voucher and
    /// grid setup runs only when the page is not a postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //AJAX注册
        AjaxPro.Utility.RegisterTypeForAjax(typeof(QM_QualityInspect_Page_InspectProjectDetail));

        RegCtlCss(this);

        if (!Page.IsPostBack)
        {
            try
            {
                //DTO对象
                Ufida.T.EAP.Domains.DTO dto = new Ufida.T.EAP.Domains.DTO();
                var serv = Ufida.T.EAP.Aop.ServiceFactory.getService();
                vh = new Ufida.T.EAP.WebController.VoucherHelper(this.WebVoucher1, dto.GetType());
                // Loads the layout named QualityInspectProjectDetail, and all of the grid and
                // label adjustments below are made after it.
                vh.LoadVoucher("QualityInspectProjectDetail");
                // Fallback used when the query value is absent or empty; for example,
                // InspectDetailCount=5 yields columns detail_1 to detail_5, and 0 or a negative
                // number adds no columns.
                int inspectDetailCounts = 10;
                if (Request.QueryString["InspectDetailCount"] != null
                    && Request.QueryString["InspectDetailCount"] != ""
                    && !String.IsNullOrEmpty(Request.QueryString["InspectDetailCount"]))
                {
                    // A non-numeric value throws here and is routed to the exception handler in
                    // the catch block, so no detail columns are added.
                    inspectDetailCounts = Convert.ToInt32(Request.QueryString["InspectDetailCount"]);
                }
                // These strings name client-side script handlers that the voucher and grid call
                // for load, row entry and value changes.
                this.WebVoucher1.AfterLoadVoucherClientEvent = "AfterLoadGrid";
                this.WebVoucher1.Grids[0].OnEnterRow = "OnEnterRow";
                this.WebVoucher1.Grids[0].TotalRowVisible = false;
                // Rows cannot be deleted and the total row is hidden, because the grid only
                // collects per-detail results.
                this.WebVoucher1.Grids[0].AllowDelete = false;
                this.WebVoucher1.OnValueChange = "OnBodyValueChange";
                // Code, Name and MainUnit are display-only header fields on this page.
                this.WebVoucher1.getLabelControl("Code").ReadOnly = true;
                this.WebVoucher1.getLabelControl("Name").ReadOnly = true;
                this.WebVoucher1.getLabelControl("MainUnit").ReadOnly = true;
                Ufida.T.EAP.WebControls.Grid.MelverelGrid melverelGrid = this.WebVoucher1.Grids[0];
                Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo table = melverelGrid.TableInfo;
                Ufida.T.EAP.SystemObject.TableColumnInfo column = new Ufida.T.EAP.SystemObject.TableColumnInfo();
                TableColumnGroupInfo columnGroup = new TableColumnGroupInfo();
                // Worked trace for i = 0: column id and field "detail_1", title "检验明细1", and
                // column group "col_detail_1" titled "1".
                for (int i = 0; i < inspectDetailCounts; i++)
                {
                    // Passing -1 as precision skips the Decimal setup, and readOnly false keeps
                    // each detail cell editable.
                    column = this.AddTableColumn("detail_" + (i + 1).ToString(), (i + 1).ToString(), -1, false, true, false);
                    // Overrides the column into a text combo box bound to the InspectResult enum,
                    // with an empty default so no result is preselected.
                    column.ColumnType = "TextComboBox";
                    column.EnumName = "InspectResult";
                    column.FieldType = "Enum";
                    column.DefaultValue = "";
                    columnGroup = this.AddColumnGroup("detail_" + (i + 1).ToString(), (i + 1).ToString(), column);
                    // The group and the column are both registered on the table, since the group
                    // only references its column.
                    table.ColumnGroups.Add(columnGroup);
                    table.Columns.Add(column);
                }
                // Reapplies the extended table definition so the grid renders the new columns.
                melverelGrid.LoadTableInfo(table);
            }
            catch (Exception ex)
            {
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
            }
        }
    }

    #region "创建检验明细表"
    /// <summary>
    /// 创建检验明细表
    /// </summary>
    /// <param name="index"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    private Ufida.T.EAP.SystemObject.TableColumnInfo AddTableColumn(string index, string name, int quantityPrecision, bool readOnly = true, bool sizeAble = true, bool allowTotal = true)
    {
        // Name, FieldName and ID share one value so the column binds to a field of the same key,
        // and text is capped at 200 characters.
        Ufida.T.EAP.SystemObject.TableColumnInfo tableColumn = new Ufida.T.EAP.SystemObject.TableColumnInfo();
        tableColumn.Name = index;
        tableColumn.FieldName = index;
        tableColumn.ID = index;
        tableColumn.MaxLength = 200;
        tableColumn.Title = "检验明细" + name;
        // A precision of -1 leaves FieldType and Precision untouched, so any other value turns the
        // column into a Decimal field.
        if (quantityPrecision != -1)
        {
            tableColumn.FieldType = "Decimal";
            tableColumn.Precision = quantityPrecision;
        }
        tableColumn.ReadOnly = readOnly;
        tableColumn.Sizeable = sizeAble;
        tableColumn.AllowTotal = allowTotal;
        return tableColumn;
    }
    /// <summary>
    /// 创建检验明细列组
    /// </summary>
    /// <param name="index"></param>
    /// <param name="name"></param>
    /// <param name="column"></param>
    /// <returns></returns>
    private Ufida.T.EAP.SystemObject.TableColumnGroupInfo AddColumnGroup(string index, string name, Ufida.T.EAP.SystemObject.TableColumnInfo column)
    {
        // Wraps one column in a leaf group whose ID is the column index prefixed with "col_", so
        // group and column IDs never collide.
        Ufida.T.EAP.SystemObject.TableColumnGroupInfo columnGroup = new Ufida.T.EAP.SystemObject.TableColumnGroupInfo();
        columnGroup.Name = "col_" + index;
        columnGroup.ID = "col_" + index;
        columnGroup.Title = name;
        columnGroup.IsLeafColumn = true;
        columnGroup.Column = column;
        return columnGroup;
    }
    #endregion

    /// <summary>
    /// 根据ID获取检验项目
    /// </summary>
    /// <param name="idInspectProject"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public InspectProjectDTO GetInspectProjectDTOByID(string idInspectProject)
    {
        // An empty ID returns null without calling the service.
        if (string.IsNullOrEmpty(idInspectProject)) { return null; }
        return inspectProjectService.FindById(idInspectProject);
    }

    /// <summary>
    /// 根据Code获取检验项目
    /// </summary>
    /// <param name="inspectProjectCode"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public InspectProjectDTO GetInspectProjectDTOByCode(string inspectProjectCode)
    {
        if (string.IsNullOrEmpty(inspectProjectCode)) { return null; }
        // Single quotes are doubled before the code goes into the filter, so the code A'1 becomes
        // the literal 'A''1'.
        IList inspectProjectList = inspectProjectService.FindListWithLevel(String.Empty, " code in ('" + inspectProjectCode.Replace("'", "''") + "')", 2);
        // Only an exact single match is used, and zero or several matches both return null; the
        // hit is then reloaded by ID through FindById.
        if (inspectProjectList != null && inspectProjectList.Count == 1)
        {
            InspectProjectDTO inspectProjectDTO = inspectProjectList[0] as InspectProjectDTO;
            return inspectProjectService.FindById(inspectProjectDTO.ID);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 根据检验项目编码集获取检验项目列表
    /// </summary>
    /// <param name="inspectProjectCode"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public System.Collections.Generic.IList<InspectProjectDTO> GetInspectProjectDTOsByCode(string inspectProjectCode)
    {
        // An empty input returns null, whereas input that matches nothing returns an empty list.
        if (string.IsNullOrEmpty(inspectProjectCode)) { return null; }
        System.Collections.Generic.IList<InspectProjectDTO> inspectProjectDTOResultList = new System.Collections.Generic.List<InspectProjectDTO>();
        // For example, the input "P01, 'P02'" becomes the filter " code in ('P01','P02')".
        IList inspectProjectList = inspectProjectService.FindListWithLevel(String.Empty, " code in (" + BuildQuotedInList(inspectProjectCode) + ")", 2);
        if (inspectProjectList != null && inspectProjectList.Count > 0)
        {
            foreach (InspectProjectDTO inspectProjectDTO in inspectProjectList)
            {
                inspectProjectDTOResultList.Add(inspectProjectDTO);
            }
        }
        return inspectProjectDTOResultList;
    }

    /// <summary>
    /// 根据检验项目ID集获取检验项目明细的集合
    /// </summary>
    /// <param name="idQInspectProjects"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public System.Collections.Generic.IList<QualityInspectProjectDetailDTO> GetInspectProjectDetails(string idQInspectProjects)
    {
        if (string.IsNullOrEmpty(idQInspectProjects)) { return null; }
        System.Collections.Generic.IList<QualityInspectProjectDetailDTO> qualityInspectProjectDetailDTOResultList = new System.Collections.Generic.List<QualityInspectProjectDetailDTO>();
        // Only values that parse as integers survive, so input such as "abc" returns an empty list
        // at the next step without querying.
        string idList = BuildIdInList(idQInspectProjects);
        if (idList.Length == 0) { return qualityInspectProjectDetailDTOResultList; }
        IList qualityInspectProjectDetailDTOList = qualityInspectCommonService.FindInspectProjectDetails(String.Empty, " idQualityInspectProjectDTO in (" + idList + ")");
        if (qualityInspectProjectDetailDTOList != null && qualityInspectProjectDetailDTOList.Count > 0)
        {
            foreach (QualityInspectProjectDetailDTO qualityInspectProjectDetailDTO in qualityInspectProjectDetailDTOList)
            {
                qualityInspectProjectDetailDTOResultList.Add(qualityInspectProjectDetailDTO);
            }
        }
        return qualityInspectProjectDetailDTOResultList;
    }

    /// <summary>
    /// 根据质检单明细对象获取质检单的表头检验项目信息
    /// </summary>
    /// <param name="idQualityInspectDetails"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public QualityInspectDetailDTO GetQualityInspectProjectsByID(string idQualityInspectDetails)
    {
        // The ID is passed straight through with no empty check, unlike the project lookups above.
        return qualityInspectCommonService.FindDetailByID(idQualityInspectDetails);
    }

    /// <summary>
    /// 根据质检单明细对象获取录入项中设置的检验明细
    /// </summary>
    /// <param name="idQualityInspectDetails"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public int? GetQualityInspectCountByID(string idQualityInspectDetails)
    {
        QualityInspectDetailDTO qualityInspectDetailDTO = qualityInspectCommonService.FindDetailByID(idQualityInspectDetails);
        // Returns the detail's configured inspection-detail count, which may be null when none is
        // set.
        return qualityInspectDetailDTO.InspectDetailCount;
    }

    /// <summary>
    /// 根据ID获取检验方案
    /// </summary>
    /// <param name="idInspectPlan"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public InspectPlanDTO GetInspectPlanByID(int idInspectPlan)
    {
        // Unlike the other lookups this takes an integer ID, which AjaxPro converts from the
        // client argument.
        return inspectPlanService.FindById(idInspectPlan);
    }

    /// <summary>
    /// 获取检验结果的枚举项
    /// </summary>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public System.Collections.IList GetAllInspectResultEnumItemValueList()
    {
        System.Collections.Generic.List<string> inspectResultList = new System.Collections.Generic.List<string>();
        // Collects the Name of each item of the enum requested by this identifier, preserving the
        // order the service returns them in; a null or empty result gives an empty list.
        Ufida.T.EAP.Domains.EnumItem[] inspectResultEnumItemArray = enumService.GetEnumItems("56095", 0);
        if (inspectResultEnumItemArray != null && inspectResultEnumItemArray.Length > 0)
        {
            foreach (Ufida.T.EAP.Domains.EnumItem item in inspectResultEnumItemArray)
            {
                inspectResultList.Add(item.Name);
            }
        }
        return inspectResultList;
    }

    /// <summary>
    /// 将逗号分隔的编码集转换为带引号的查询列表
    /// </summary>
    /// <param name="values"></param>
    /// <returns></returns>
    private static string BuildQuotedInList(string values)
    {
        // Each comma-separated item is trimmed and quoted, and empty segments become '' entries,
        // so "A," yields "'A',''".
        System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
        foreach (string raw in values.Split(','))
        {
            string item = raw.Trim();
            // Strips one pair of surrounding quotes first so already-quoted codes are not wrapped
            // twice, and then doubles any remaining inner quotes.
            if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
            {
                item = item.Substring(1, item.Length - 2);
            }
            items.Add("'" + item.Replace("'", "''") + "'");
        }
        return string.Join(",", items);
    }

    /// <summary>
    /// 将逗号分隔的ID集转换为数字查询列表
    /// </summary>
    /// <param name="values"></param>
    /// <returns></returns>
    private static string BuildIdInList(string values)
    {
        // Each item is trimmed of spaces and quotes and then parsed as a long, and items that fail
        // to parse are dropped; for example, "'12', x, 7" becomes "12,7".
        System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
        foreach (string raw in values.Split(','))
        {
            string item = raw.Trim().Trim('\'');
            long id;
            if (long.TryParse(item, out id))
            {
                // Rewriting the parsed number, not the raw text, keeps only the number's canonical
                // digits in the query, so " 007 " becomes 7.
                items.Add(id.ToString());
            }
        }
        return string.Join(",", items);
    }
}
