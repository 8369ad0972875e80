/*
 * Lists export templates for one template group, hides the ones the current user may not read, and
 * exports the checked ones to Excel files bundled into a single zip archive. Page_Load reads the
 * group from the query string and loads the group list; LoadData fills the grid, using the
 * Export*FunctionAuth methods, which remove entries from the list they are given. LoadGroupRadio
 * uses the same filters to decide which group radio buttons to render. ButtOk_Click collects the
 * checked rows and starts ExecExport on a delegate thread; SetExportResult then stores its result
 * script in a cache keyed by session id. The client polls that cache through GetImportStatus and
 * GetExportResult, and ExportDataMethod exports a single template synchronously after a
 * CanReadTemplate check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Web.Profile;
using Ufida.T.EAP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountInfo.Interface;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.BasicInterface;
using Ufida.T.SM.CommonInterface;
using Ufida.T.BAP.Base;
using Ufida.T.SM.CommonInterface.Rule;
using Ufida.T.SM.CommonInterface.Service;
using Ufida.T.SM.DTO;
using Ufida.T.SM.InterFace;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.Data;
using Ufida.T.BAP.Web.ImportExport;

using Ufida.T.EAP.Utils.Security;
using AjaxPro;
using Ufida.T.EAP.DataStruct.Context;
using System.Runtime.Remoting.Messaging;
using Ufida.T.EAP.Mutex.Interface;
using Zip.Utility;
using Ufida.T.EAP.Print.Interface;
using Ufida.T.EAP.Print.DTO;
using System.Resources;
using Ufida.T.EAP.AopBase;
using Ufida.T.AA.Interface.UserDefineArticle;
using Ufida.T.AA.DTO.UserDefineArticle;
using System.Data.Odbc;
using Ufida.T.SM.AccountInfo.Service;
using AccountInfo = Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo; // the account-info service, not the class Ufida.T.EAP.DataStruct.Context.AccountInfo
using CallContext = System.Runtime.Remoting.Messaging.CallContext;

/// <summary>
/// Members marked AjaxMethod are exposed to client script under this namespace once Page_Load
/// registers the type; IRequiresSessionState gives those calls access to the session they use as a
/// cache key.
/// </summary>
[AjaxNamespace("SYSExportData")]
public class SYSExportData : DialogPageBase, IRequiresSessionState
{
    protected HtmlHead Head1;
    protected GridView ExportDataGrid;
    /// <summary>
    /// Its Checked value becomes the isExportStopped flag for every selected template; LoadData
    /// shows it only for the BaseRecord and EnumRecord groups.
    /// </summary>
    protected CheckBox CheckBoxStop;
    /// <summary>
    /// Made visible only when the PrintTemp group is loaded, where it shows a resource text above
    /// the grid.
    /// </summary>
    protected Label PrintTips;
    protected Button ButtOk;
    protected Button ButtCancel;
    protected HtmlForm form1;
    protected ASP.commonpage_refstylesheet_ascx RefStyleSheet1;

    //模板及导出文件所在目录
    private string path;

    //导出数据部分
    private IDTS dts = ServiceFactory.getService() as IDTS;

    /// <summary>
    /// Records a single success entry in the operation log after each completed export, in both
    /// ExportDataMethod and ExecExport.
    /// </summary>
    private IOperationLogService oprtLog = (IOperationLogService)ServiceFactory.getService();

    AccountInfo aInfo = (AccountInfo)ServiceFactory.getService();
    /// <summary>
    /// Source of the account options read here: PS, StdIERP, StdAccount, Ledger, the store option,
    /// and BOMExportInBatch during batch exports.
    /// </summary>
    private IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
    
    /// <summary>
    /// Receives warnings and errors from the AJAX methods, the worker thread and the zip step,
    /// which otherwise only report to the client.
    /// </summary>
    private ILog logSrv = LogManager.GetLogger("ImportExport.log", "SYSExportData");

    //用于跳转时保持参数一致
    public string groupurl = string.Empty;
    //默认的数据分组
    public string group = "BaseRecord";

    //数据分组列表
    private List<TemplateGroupDTO> listGroup = new List<TemplateGroupDTO>();
    private IVoucherService voucherInfoService = ServiceFactory.getService() as IVoucherService;
    /// <summary>
    /// Prefix of every per-session cache key; GetCacheKey appends an underscore and the session id
    /// to it.
    /// </summary>
    private string _cacheDataKey = "exportData";

    /// <summary>
    /// 按菜单读权限判断模板是否可导出（与页面列表的过滤一致）
    /// </summary>
    private bool CanReadTemplate(string voucherName)
    {
        // Searches the four groups in this order, and the first group that holds a template with
        // this exact, case-sensitive name decides the result using that group's read-right filter.
        foreach (string g in new string[] { "BaseRecord", "Price", "Beginning", "Voucher" })
        {
            // A fresh list is built for each group so that the filter removes entries only from
            // this copy and not from the list the service returned.
            IList<TemplateDTO> matched = new List<TemplateDTO>();
            foreach (TemplateDTO t in dts.GetTemplateDtosByGroupName(g, DTSTypeEnum.INPUT))
            {
                if (t.Name.Equals(voucherName)) matched.Add(t);
            }
            if (matched.Count == 0) continue;
            // Price goes through the BaseRecord filter, which uses the same MenuCode check as
            // ExportPriceFunctionAuth; Beginning and Voucher each have their own name-to-menu
            // mapping.
            if (g == "BaseRecord" || g == "Price") return ExportBaseRecordFunctionAuth(matched) > 0;
            if (g == "Beginning") return ExportBeginningFunctionAuth(matched) > 0;
            return ExportVoucherFunctionAuth(matched) > 0;
        }
        // A name found in none of the four groups counts as readable, so PrintTemp and EnumRecord
        // templates pass this check.
        return true;
    }

    /// <summary>
    /// 载入分组Radio
    /// </summary>
    /// <returns></returns>
    protected string LoadGroupRadio()
    {
        //获取相关系统选项是否开启
        AccInformationDTO PS = accountOptionService.GetAccountInfo("PS");  //项目管理系统            
        // Each account option counts as enabled only when its Value is exactly "1".
        bool PSFlag = PS.Value.Equals("1") ? true : false;//true 开启
        AccInformationDTO StdIERP = accountOptionService.GetAccountInfo("StdIERP");  //进销存专业版
        bool IERPFlag = StdIERP.Value.Equals("1") ? true : false;//true 开启
        AccInformationDTO StdAccton = accountOptionService.GetAccountInfo("StdAccount");  //总账标准版标志
        bool StdAcctonFlag = StdAccton.Value.Equals("1") ? true : false;//true 开启
        AccInformationDTO Ledger = accountOptionService.GetAccountInfo("Ledger");  //总账标志
        bool LedgerFlag = Ledger.Value.Equals("1") ? true : false;//true 开启

        IUserService userService = (IUserService)ServiceFactory.getService();
        UserDTO userDto = userService.GetCurrentUser();

        bool IsMarketingOrgan = false;//是否开通渠道功能
        // The channel function counts as enabled when IdMarketingOrgan, converted to lower-case
        // text, equals "1"; LoadData uses the same test.
        if (userDto.IdMarketingOrgan.ToString().ToLower().Equals("1"))
        {
            //开通了渠道功能
            IsMarketingOrgan = true;
        }

        StringBuilder sbRbtn = new StringBuilder();
        foreach (TemplateGroupDTO group in listGroup)
        {
            // Marks the radio of the group taken from the query string as checked; the match
            // ignores case under the current culture.
            bool flag = this.group.Equals(group.GroupName, StringComparison.CurrentCultureIgnoreCase);
            //过滤价格带需求
            if (group.GroupName.Equals("Price", StringComparison.OrdinalIgnoreCase) && ((!(IERPFlag) && !(PSFlag)) || IsMarketingOrgan == false))
            {
                continue;
            }

            // Each filtered group keeps its radio only if at least one of its templates survives
            // the same read-right filter LoadData applies; a count of zero hides the radio.
            if (group.GroupName.Equals("Voucher", StringComparison.OrdinalIgnoreCase))
            {
                //业务单据，按菜单权限过滤
                IList<TemplateDTO> voucherlist = dts.GetTemplateDtosByGroupName("Voucher", DTSTypeEnum.INPUT);
                int cntVocuher = this.ExportVoucherFunctionAuth(voucherlist);
                if (cntVocuher == 0)
                {
                    continue;
                }
            }
            if (group.GroupName.Equals("PrintTemp", StringComparison.OrdinalIgnoreCase))
            {
                //打印模板单据，按菜单权限过滤
                DataTable printTempList = dts.GetPrintGetTemplate();
                // Print templates are checked against the "Read" privilege by a single batch
                // lookup of the user's function rights.
                int cntVocuherPrint = this.ExportTempFunctionAuth(printTempList, "Read");
                if (cntVocuherPrint == 0)
                {
                    continue;
                }
            }

            if (group.GroupName.Equals("Beginning", StringComparison.OrdinalIgnoreCase))
            {
                //期初数据，按菜单权限过滤
                IList<TemplateDTO> bglist = dts.GetTemplateDtosByGroupName("Beginning", DTSTypeEnum.INPUT);
                int cntVocuherBg = this.ExportBeginningFunctionAuth(bglist);
                if (cntVocuherBg == 0)
                {
                    continue;
                }
            }
            if (group.GroupName.Equals("BaseRecord", StringComparison.OrdinalIgnoreCase))
            {
                //基础档案，按菜单权限过滤
                IList<TemplateDTO> bglist = dts.GetTemplateDtosByGroupName("BaseRecord", DTSTypeEnum.INPUT);
                int cntVocuherBg = this.ExportBaseRecordFunctionAuth(bglist);
                if (cntVocuherBg == 0)
                {
                    continue;
                }
            }
            if (group.GroupName.Equals("Price", StringComparison.OrdinalIgnoreCase))
            {
                //价格带导入，按菜单权限过滤
                IList<TemplateDTO> bglist = dts.GetTemplateDtosByGroupName("Price", DTSTypeEnum.INPUT);
                int cntVocuherBg = this.ExportPriceFunctionAuth(bglist);
                if (cntVocuherBg == 0)
                {
                    continue;
                }
            }
            // {0} is the visible title, {1} the group name used in the id, the value and the
            // ClickRadio call, and {2} adds the checked attribute. Groups with no filter above,
            // such as EnumRecord, are always rendered.
            sbRbtn.AppendFormat("<label style='margin-right:10px;'><input id=\"rbtn{1}\" type=\"radio\" name=\"Import\" value=\"rbtn{1}\" onfocus=\"ClickRadio(this, '{1}')\" ondblclick=\"return false;\" {2}/>{0}</label>",
                group.GroupTitle,
                group.GroupName,
                flag ? " checked='checked'" : "");
        }
        return sbRbtn.ToString();
    }

    /// <summary>
    /// 判断当前帐套是否为多商店
    /// </summary>
    /// <returns></returns>
    private bool IsDisplayStore()
    {
        //获取相关系统选项是否开启
        AccInformationDTO account = accountOptionService.GetAccountInfo("", "APP_Lanmeria_Franchise");//商店选项
        // Only "1" enables multiple stores; any other value makes LoadData hide the Store
        // template.
        if (account.Value == "1")//true 开启
            return true;
        else
            return false;

    }


    /// <summary>
    /// Each group branch fetches its templates, removes the ones the user may not read and sets the
    /// visibility of CheckBoxStop. PrintTemp binds a DataTable directly; the other groups bind the
    /// list at the end.
    /// </summary>
    private void LoadData()
    {
        IUserService userService = (IUserService)ServiceFactory.getService();
        UserDTO userDto = userService.GetCurrentUser();

        bool IsMarketingOrgan = false;//是否开通渠道功能
        if (userDto.IdMarketingOrgan.ToString().ToLower().Equals("1"))
        {
            //开通了渠道功能
            IsMarketingOrgan = true;
        }

        // Starts empty, so a group name that matches no branch binds an empty grid.
        IList<TemplateDTO> list = new List<TemplateDTO>();
        if (group.Equals("BaseRecord", StringComparison.CurrentCultureIgnoreCase))
        {
            list = dts.GetTemplateDtosByGroupName("BaseRecord", DTSTypeEnum.INPUT);
          
            //【IERP解决方案】根据渠道开关获取基础档案信息的方法也走读权限的判断
            if(!IsMarketingOrgan)
            {
                // BaseRecord templates removed from the grid when the channel function is off.
                HashSet<string> exportCF = new HashSet<string>()
                    {
                        "AssetProp",//资产属性
                        "AssetClassTemplate",//资产类别
                        "PositionDTO", //职位
                        "BizUsageDTO", //业务用途
                        "IncDecWay",//增加方式
                        "HandleReason",//处理原因
                        "Account",//会计科目
                        "DocType",//单据类型
                        "DocImportExport",//单据格式定义
                        "CommonSummaryClass",//常用摘要分类
                        "CommonSummary",//常用摘要
                        "CashFlowItemClass", //现金流量项目分类
                        "CashFlowItem", //现金流量项目
                        "ProcessTeam",//工序组
                        "Process",//工序
                        "Routing",//工艺路线
                        "Equipment",//设备
                        "WorkCenterClass",//工作中心分类
                        "WorkCenter",//工作中心
                        "UnqualifiedReason",//不合格原因
                    };
                //商店兼容--开关关闭的情况下，默认是非多商店，屏蔽商店
                if (!IsDisplayStore())
                {
                    exportCF.Add("Store");//商店
                }
                // Walks backwards so that removing an entry does not shift the indexes still to be
                // visited. The session export condition stored under Name + "_ExportCondition" is
                // cleared for every template removed.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (exportCF.Contains(list[i].Name))
                    {
                        //清除标记
                        string tempNameItem = list[i].Name + "_ExportCondition";
                        TPContext.Current.Session.Remove(tempNameItem);
                        list.Remove(list[i]);
                    }
                }
            }

            // When the channel function is off, the export condition in the session is cleared for
            // every remaining template, and the MarketingOrganDTO template is removed as well.
            if (!IsMarketingOrgan)
            {
                //清除标记
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    string tempNameItem = list[i].Name + "_ExportCondition";
                    TPContext.Current.Session.Remove(tempNameItem);
                    if (list[i].Name.Equals("MarketingOrganDTO"))
                    {
                        list.Remove(list[i]);
                    }
                }
            }

            // Custom article categories are appended before the permission filter, so they go
            // through the same MenuCode check as the service templates.
            AddArticleDict(ref list);
            // The returned count is ignored; only the in-place removal matters, because this same
            // list is bound to the grid below.
            this.ExportBaseRecordFunctionAuth(list);
            this.CheckBoxStop.Visible = true;
        }
        else if (group.Equals("EnumRecord", StringComparison.CurrentCultureIgnoreCase))
        {
            // Enum templates get no read-right filter; AddEnum appends user enums and free-item
            // enums and prefixes every name.
            list = dts.GetTemplateDtosByGroupName("EnumRecord", DTSTypeEnum.INPUT);
            AddEnum(ref list);
            this.CheckBoxStop.Visible = true;
        }
        else if (group.Equals("Beginning", StringComparison.CurrentCultureIgnoreCase))
        {
            list = dts.GetTemplateDtosByGroupName("Beginning", DTSTypeEnum.INPUT);
            // Filters in place first; the channel-specific removals below then work on the already
            // filtered list.
            this.ExportBeginningFunctionAuth(list);
            this.CheckBoxStop.Visible = false;

            //根据渠道开关，判断是否需要过滤门店期初的相关模板   按照产品的要求，渠道期初的相关模板在门店期初菜单下已经删除了（渠道的期初是设置的，而门店直接按照期末汇总的结果形成期初），应该去除
            if (!IsMarketingOrgan)
            {
                // Beginning templates removed when the channel function is off; the loop runs
                // backwards for the same reason as above.
                HashSet<string> exportCF = new HashSet<string>()
                    {
                        "AMAssetBeginningVoucher",
                        "CashFlowPeriodBegin"                           
                    };

                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (exportCF.Contains(list[i].Name))
                    {
                        list.Remove(list[i]);
                    }
                }
            }
        }
        else if (group.Equals("Price", StringComparison.CurrentCultureIgnoreCase))
        {
            list = dts.GetTemplateDtosByGroupName("Price", DTSTypeEnum.INPUT);
            this.ExportPriceFunctionAuth(list);
            this.CheckBoxStop.Visible = false;

        }
        else if (group.Equals("Voucher", StringComparison.CurrentCultureIgnoreCase))
        {
            list = dts.GetTemplateDtosByGroupName("Voucher", DTSTypeEnum.INPUT);
            this.ExportVoucherFunctionAuth(list);
            this.CheckBoxStop.Visible = false;
        }
        else if (group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
        {
            // The print template table is filtered in place by the "Read" privilege. The grid
            // column indexes used below depend on the column order in the page markup.
            DataTable tempImport = dts.GetPrintGetTemplate();
            this.ExportTempFunctionAuth(tempImport, "Read");
            this.CheckBoxStop.Visible = false;
            PrintTips.Visible = true;
            PrintTips.Text = ResourceHelper.GetResourceValue("Voucher", "ExportPrintTempTips");
            this.ExportDataGrid.Columns[1].Visible = true;
            this.ExportDataGrid.Columns[4].HeaderStyle.Width = Unit.Pixel(150);
            this.ExportDataGrid.Columns[2].HeaderText = ResourceHelper.GetResourceValue("Account", "PrintTempImportVoucher");
            this.ExportDataGrid.DataSource = tempImport;
            this.ExportDataGrid.DataBind();
        }
        // PrintTemp has already bound its DataTable, so only the other groups bind the template
        // list here.
        if (!group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
        {
            this.ExportDataGrid.DataSource = list;
            this.ExportDataGrid.DataBind();
        }
    }

    /// <summary>
    /// 根据业务单据菜单的读权限来过滤出最终可导出的业务单据模板
    /// </summary>
    /// <param name="templates"> 查询出待导出的业务单据模板</param>
    /// <returns></returns>
    private int ExportVoucherFunctionAuth(IList<TemplateDTO> templates)
    {
        // Removes every template the user cannot read and returns how many remain. Each template
        // resolves to a menu code in one of three ways: a fixed code, its voucher type code, or no
        // code at all, in which case it is kept.
        IUserService userService = (IUserService)ServiceFactory.getService();
        UserDTO userDto = userService.GetCurrentUser();
        IHoldFunctionAuthService service = ServiceFactory.getService() as IHoldFunctionAuthService;

        //属于当前用户的菜单
        int cnt = templates.Count;

        //过滤用户没有相应菜单权限的模板
        for (int i = cnt - 1; i >= 0; i--)
        {
            bool enable = false;

            //取当前模板对应的菜单号
            if (templates[i].Name.Equals("DocImportExport"))
            {
                // DocImportExport is checked against a fixed menu code instead of a voucher type
                // lookup.
                enable = service.IsHasAuth(userDto.ID.ToString(), "GL0101", "Read");
            }
            else if (templates[i].Name.Equals("AMAssetVoucherDepr") || templates[i].Name.Equals("AMAssetVoucherAmor") || templates[i].Name.Equals("AMAssetVoucherMC") || templates[i].Name.Equals("AMAssetVoucherSim"))
            {
                // Four asset voucher templates all share this one fixed menu code.
                enable = service.IsHasAuth(userDto.ID.ToString(), "AM1020", "Read");
            }
            else
            {
                // Returns the voucher type Code for the template name, or an empty string if there
                // is none; an empty result falls through to the branch that keeps the template.
                string voucherType = GetVoucherTypeByVoucherName(templates[i].Name);
                if (!string.IsNullOrEmpty(voucherType))
                {
                    // Compared without regard to case. The read right on either SA04 or SA17 is
                    // enough, because the two menus share one template.
                    if (voucherType.ToLower() == "SA04".ToLower())
                    { 
                        //销售出库单和组装形态转换单共用模板
                        enable = service.IsHasAuth(userDto.ID.ToString(), "SA04", "Read") || service.IsHasAuth(userDto.ID.ToString(), "SA17", "Read");
                    }
                    else
                    {
                        //用户是否有读取权限
                        enable = service.IsHasAuth(userDto.ID.ToString(), voucherType, "Read");
                    }
                }
                else 
                {
                    //没有业务单据和菜单对应的关系，例如费用定义（固定费用基准）等
                    //都可以导出
                    enable = true;
                }
            }
            //该用户没有读取该菜单的权限
            if (!enable)
            {
                //从查出来的模板中去掉
                templates.Remove(templates[i]);
            }
        }
        return templates.Count;
    }

    /// <summary>
    /// 基础档案列表根据 读权限 过滤
    /// </summary>
    /// <param name="templates"></param>
    /// <returns></returns>
    private int ExportBaseRecordFunctionAuth(IList<TemplateDTO> templates)
    {
        // Only templates with a non-blank MenuCode are checked; templates without one are always
        // kept. For example, given three templates of which one has a MenuCode the user cannot
        // read, two remain and 2 is returned.
        IUserService userService = (IUserService)ServiceFactory.getService();
        UserDTO userDto = userService.GetCurrentUser();
        IHoldFunctionAuthService service = ServiceFactory.getService() as IHoldFunctionAuthService;

        //属于当前用户的菜单
        int cnt = templates.Count;

        //过滤用户没有相应菜单权限的模板
        for (int i = cnt - 1; i >= 0; i--)
        {
            bool enable = false;

            //取当前模板对应的菜单号
            if (!string.IsNullOrWhiteSpace(templates[i].MenuCode))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), templates[i].MenuCode, "Read");
                //该用户没有读取该菜单的权限
                if (!enable)
                {
                    //从查出来的模板中去掉
                    templates.Remove(templates[i]);
                }
            }
        }
        return templates.Count;
    }


    /// <summary>
    /// 价格列表根据 读权限 过滤
    /// </summary>
    /// <param name="templates"></param>
    /// <returns></returns>
    private int ExportPriceFunctionAuth(IList<TemplateDTO> templates)
    {
        // Same rule as the base record filter: a blank MenuCode keeps the template, and otherwise
        // the read right on that code decides.
        IUserService userService = (IUserService)ServiceFactory.getService();
        UserDTO userDto = userService.GetCurrentUser();
        IHoldFunctionAuthService service = ServiceFactory.getService() as IHoldFunctionAuthService;

        //属于当前用户的菜单
        int cnt = templates.Count;

        //过滤用户没有相应菜单权限的模板
        for (int i = cnt - 1; i >= 0; i--)
        {
            bool enable = false;

            //取当前模板对应的菜单号
            if (!string.IsNullOrWhiteSpace(templates[i].MenuCode))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), templates[i].MenuCode, "Read");
                //该用户没有读取该菜单的权限
                if (!enable)
                {
                    //从查出来的模板中去掉
                    templates.Remove(templates[i]);
                }
            }
        }
        return templates.Count;
    }

    /// <summary>
    /// 根据期初菜单的读权限来过滤出最终可导出的期初数据模板
    /// </summary>
    /// <param name="templates"> 查询出待导出的业务单据模板</param>
    /// <returns></returns>
    private int ExportBeginningFunctionAuth(IList<TemplateDTO> templates)
    {
        // Fixed template names map to fixed menu codes; any other name falls back to its voucher
        // type code, and a name with no voucher type is kept.
        IHoldFunctionAuthService service = ServiceFactory.getService() as IHoldFunctionAuthService;
        IUserService userService = (IUserService)ServiceFactory.getService();
        UserDTO userDto = userService.GetCurrentUser();
        //属于当前用户的菜单
        int cnt = templates.Count;

        //过滤用户没有相应菜单权限的模板
        for (int i = cnt - 1; i >= 0; i--)
        {
            bool enable = false;
            //取当前模板对应的菜单号
            if (templates[i].Name.Equals("AMAssetBeginningVoucherDepr") || templates[i].Name.Equals("AMAssetBeginningVoucherAmor") || templates[i].Name.Equals("AMAssetBeginningVoucherMC") || templates[i].Name.Equals("AMAssetBeginningVoucherSim"))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), "AM1020", "Read");
            }
            else if (templates[i].Name.Equals("AccountAuxPeriodBeginDetail")
                || templates[i].Name.Equals("AccountAuxPeriodBegin")
                || templates[i].Name.Equals("AccountPeriodBegin"))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), "SYS09102", "Read");
            }
            else if (templates[i].Name.Equals("PeriodBeginNoArrival"))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), "SYS0914", "Read");
            }
            else if (templates[i].Name.Equals("ArapOriginalAmount"))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), "SYS0912", "Read");
            }
            else if (templates[i].Name.Equals("CashFlowPeriodBegin"))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), "SYS09104", "Read");
            }
            else if (templates[i].Name.Equals("cashAccountPeriodBeginning"))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), "SYS0913", "Read");
            }
            else if (templates[i].Name.Equals("PeriodStartOfStock"))
            {
                enable = service.IsHasAuth(userDto.ID.ToString(), "SYS0911", "Read");
            }
            else
            {
                string voucherType = GetVoucherTypeByVoucherName(templates[i].Name);
                if (!string.IsNullOrEmpty(voucherType))
                {
                    //用户是否有读取权限
                    enable = service.IsHasAuth(userDto.ID.ToString(), voucherType, "Read");
                }
                else
                {
                    //没有业务单据和菜单对应的关系，例如费用定义（固定费用基准）等
                    //都可以导出
                    enable = true;
                }
            }
            //该用户没有读取该菜单的权限
            if (!enable)
            {
                //从查出来的模板中去掉
                templates.Remove(templates[i]);
            }
        }
        return templates.Count;


    }

    /// <summary>
    /// 根据打印模板菜单的读权限来过滤出最终可导出的打印模板
    /// </summary>
    /// <param name="tempImport"> 查询出待导出的打印模板</param>
    /// <returns></returns>
    private int ExportTempFunctionAuth(DataTable tempImport, string privilegeName)
    {
        // Reads all menu codes in one call, then removes each row whose code has no granted right
        // under privilegeName, and returns the number of rows left.
        IUserService userService = (IUserService)ServiceFactory.getService();
        UserDTO userDto = userService.GetCurrentUser();
        //所有菜单编号
        IList<string> list = new List<string>();
        //创建List
        foreach (DataRow dr in tempImport.Rows)
        {
            // Codes are upper-cased in the list sent to the service, while the row filter below
            // uses the codes as they appear in the rows.
            list.Add(dr["code"].ToString().ToUpper());
        }


        IHoldFunctionAuthService service = ServiceFactory.getService() as IHoldFunctionAuthService;
        //属于当前用户的菜单
        UFTable data = service.GetFunctionAuthInfo(userDto.ID.ToString(), list);
        //数据行数
        int cntDr = tempImport.Rows.Count;

        //过滤用户没有相应菜单权限的模板
        for (int i = cntDr - 1; i >= 0; i--)
        {
            bool enable = false;
            //取当前模板对应的菜单号
            string menucode = tempImport.Rows[i]["code"].ToString();


            // A row is kept only if the returned table has a row with its menucode, the requested
            // privilegeName and AuthState equal to 1.
            DataRow[] drResult = data.DataTable.Select(" menucode='" + menucode + "' and privilegeName='" + privilegeName + "' and AuthState=1 ");
            //判断是否有权限
            if (drResult.Length == 0)
            {
                // Removes by index while walking backwards, so rows not yet visited keep their
                // positions.
                tempImport.Rows.RemoveAt(i);
            }
            else
            {
                enable = true;
            }
        }

        return tempImport.Rows.Count;
    }


    /// <summary>
    /// 根据业务单据的单据名称查询出菜单编号
    /// </summary>
    /// <returns></returns>
    private string GetVoucherTypeByVoucherName(string voucherName)
    {
        // Finds the first VoucherTypeDTO whose VoucherName equals the given name and returns its
        // Code, or an empty string if there is no match or the Code is null.
        IVoucherTypeService service = ServiceFactory.getService() as IVoucherTypeService;
        int tatolCount;
        // Doubles each single quote before the name goes into the filter string, so "A'B" becomes
        // "A''B"; a null name stays null.
        string safeVoucherName = voucherName == null ? null : voucherName.Replace("'", "''");
        VoucherTypeDTO dto = service.FindFirst(out tatolCount, new VoucherTypeDTO(), " VoucherName='" + safeVoucherName + "'", 0);
        if (dto != null && dto.Code != null)
        {
            return dto.Code;
        }
        return string.Empty;
    }

    /// <summary>
    /// Appends one entry per custom article category with DisposalType 6, which ButtOk_Click later
    /// passes to TypeTransfer.GetTypebyNum; if the service returns null or an empty list, nothing
    /// is added.
    /// </summary>
    private void AddArticleDict(ref IList<TemplateDTO> templates)
    {
        IUserDefineArticleIOService service = ServiceFactory.getService() as IUserDefineArticleIOService;
        //新增 [ 自定义物料分类 ]
        IList<UserDefineArticleDictDTO> articleDictList = service.GetNewArticleDict();
        if (articleDictList != null && articleDictList.Count > 0)
        {
            foreach (UserDefineArticleDictDTO dict in articleDictList)
            {
                TemplateDTO temp = new TemplateDTO();
                temp.VoucherInfoID = dict.ID.ToString();
                temp.Name = dict.Name;
                temp.Title = dict.Title;
                temp.DisposalType = 6;
                templates.Add(temp);
            }
        }
    }

    /// <summary>
    /// Appends user-added enums and free-item enums as templates with DisposalType 4; if either
    /// source is null or empty, it is skipped.
    /// </summary>
    private void AddEnum(ref IList<TemplateDTO> templates)
    {
        IEnumService enumService = ServiceFactory.getService() as IEnumService;
        //用户列举档案列表
        DataTable listEnumImport = enumService.GetUserAddEnumList();
        if (listEnumImport != null && listEnumImport.Rows.Count > 0)
        {
            foreach (DataRow dr in listEnumImport.Rows)
            {
                TemplateDTO templeteDto = new TemplateDTO();
                templeteDto.VoucherInfoID = dr["ID"].ToString();
                templeteDto.Name = dr["Name"].ToString();
                templeteDto.Title = dr["Title"].ToString();
                templeteDto.DisposalType = 4;
                templates.Add(templeteDto);
            }
        }
        //自定义存货数据列表
        DataTable freeItemImport = enumService.GetFreeItemEnumList();
        if (freeItemImport != null && freeItemImport.Rows.Count > 0)
        {
            foreach (DataRow dr in freeItemImport.Rows)
            {
                TemplateDTO templeteDto = new TemplateDTO();
                templeteDto.VoucherInfoID = dr["ID"].ToString();
                templeteDto.Name = dr["Name"].ToString();
                templeteDto.Title = dr["Title"].ToString();
                templeteDto.DisposalType = 4;
                templates.Add(templeteDto);
            }
        }
        // The prefix is added to every template in the list, including those from the service; for
        // example, "Unit" becomes "EnumRecord_Unit". LoadData fetches a fresh list each time, so a
        // name is prefixed only once per load.
        for (int i = 0; i < templates.Count; i++)
        {
            templates[i].Name = "EnumRecord_" + templates[i].Name;
        }

    }

    /// <summary>
    /// Runs on every request. The group and return URL are set before anything else, because
    /// LoadData, the AJAX setup and the row binding all read them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //由上级画面传入
        group = HttpGetter.GetString("group");
        // A missing or empty group parameter falls back to BaseRecord, the same value as the
        // field's initial value.
        if (string.IsNullOrEmpty(group))
        {
            group = "BaseRecord";
        }
        //记录URL地址进行跳转
        groupurl = Request.Path;
        // Rebuilds the current path with every query parameter except group. For example,
        // "?group=Voucher&a=1" gives "<path>?a=1", which the client can extend with a new group.
        foreach (string s in Request.QueryString.AllKeys)
        {
            if (!s.Equals("group", StringComparison.CurrentCultureIgnoreCase))
            {
                if (groupurl.IndexOf("?") == -1)
                {
                    groupurl += "?";
                }
                else
                {
                    groupurl += "&";
                }
                groupurl += s + "=" + HttpGetter.GetString(s);
            }
        }


        // Templates are grouped on the server; LoadGroupRadio turns this list into radio buttons.
        listGroup = dts.GetTemplateGroup() as List<TemplateGroupDTO>;

        string[] commonllabels = new string[] { "Account" };
        //加载label标签 导入导出取公用的资源文件
        ResourceHelper.RegisterJSResource(this, commonllabels);
        // Registers the AjaxMethod members for client calls; those calls do not always run
        // Page_Load, which is why ExportDataMethod can find path still empty.
        Utility.RegisterTypeForAjax(typeof(SYSExportData));
        // Folder under the application root where Excel files and the final zip are written.
        path = Request.MapPath("~") + @"\Templates";
        // A negative expiry stops browsers from reusing a cached copy of the page.
        Response.Expires = -1;
        // The grid is loaded only on the first request; postbacks reload it through the radio
        // handlers or ButtOk_Click.
        if (!IsPostBack)
        {
            ButtCancel.Attributes["onclick"] = "window.close();return false;";

            this.LoadData();
        }
        MenuCode = "SYS9103";
        RequestUrl = Request.RawUrl;

        //消除进度条
        string mystartscript = "if(document.getElementById('dataload').style.display == 'block')document.getElementById('dataload').style.display = 'none';";
        // On startup the client hides the loading element with id "dataload" if it is currently
        // shown.
        ClientScript.RegisterStartupScript(GetType(), "dataload", mystartscript, true);
    }

    /// <summary>
    /// This and the three handlers below all reload the grid for the group read in Page_Load.
    /// </summary>
    protected void RButtBase_CheckedChanged(object sender, EventArgs e)
    {
        this.LoadData();
    }

    protected void RButtEnum_CheckedChanged(object sender, EventArgs e)
    {
        this.LoadData();
    }

    protected void RButtOriginal_CheckedChanged(object sender, EventArgs e)
    {
        this.LoadData();
    }

    protected void RButtPriceText_CheckedChanged(object sender, EventArgs e)
    {
        this.LoadData();
    }

    [AjaxMethod]
    public string GetImportStatus()
    {
        // Read-once flag: "true" after ButtOk_Click starts an export, "false" after
        // GetExportResult has delivered the result, and empty if neither happened since the last
        // read. Any exception is returned as its message.
        try
        {
            string sid = HttpContext.Current.Session.SessionID;
           
            object hasClick = GetCache(GetCacheKey(sid), "HasClick");
            if (hasClick != null)
            {
                // Removed on read, so each state change is reported to one poll only.
                RemoveCache(GetCacheKey(sid), "HasClick");
                return hasClick.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    public string GetCacheKey(string sid)
    {
        // For example, the session id "abc" gives the key "exportData_abc"; every cache entry of
        // one export lives under this key.
        return _cacheDataKey + "_" + sid;
    }

    [AjaxMethod]
    public string GetExportResult()
    {
        try
        {
            // Returns the script string that SetExportResult cached, or an empty string while the
            // background export is still running.
            string sid = TPContext.Current.User.SessionID;
            object objResult = GetCache(GetCacheKey(sid), "ExportResult");
            if (objResult != null)
            {
                // The result is handed out once, and HasClick switches to "false" so the next
                // status poll sees that the export has finished.
                RemoveCache(GetCacheKey(sid), "ExportResult");
                SetCache(GetCacheKey(sid), "HasClick", "false");
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    /// <summary>
    /// 刷新Mutex的任务时间
    /// </summary>
    [AjaxMethod]
    public void RefreshTaskTime()
    {
        try
        {
            // Renews the mutex task time for this account, user and version type so the running
            // export keeps its mutex. Any failure is only logged as a warning, so client polling
            // is not interrupted.
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            string accountNum = userInfo.AccountNum;
            string userID = userInfo.UserID;
            VersionTypeEnum typeEnum = userInfo.VersionType;
            IMutex iMutex = ServiceFactory.getService() as IMutex;
            iMutex.RefreshTaskTime(accountNum, userID, typeEnum);
        }
        catch (System.Exception ex)
        {
            logSrv.Warn("导出时RefreshTaskTime()" + ex.Message + ex.StackTrace);
        }
    }

    /// <summary>
    /// 导出excel 
    /// </summary>
    /// <param name="voucherName">模板名称</param>
    /// <param name="searchSql">条件过滤语句</param>
    /// <param name="dispType"> 导出类型 正常、静态对照表、动态对照表 1 、2、3 </param>
    /// <param name="isContainStop"></param>
    /// <returns></returns>
    [AjaxMethod]
    public string ExportDataMethod(string voucherName, string searchSql, string dispType, bool isContainStop)
    {
        // The read-right check runs before anything else; if it fails, the fixed message text is
        // returned instead of "true".
        if (!CanReadTemplate(voucherName))
        {
            return "没有导出该模板的读取权限";
        }
        // The client sends the where clause Base64-encoded; an empty result means "1=1", which
        // selects all rows.
        searchSql = RequestInterceptor.Base64Decode(searchSql);
        //可导出的记录集合.zip文件名称
        ArrayList fileList = new ArrayList();
        IList<OperateLogs> oLogList = new List<OperateLogs>();
        string fileName = voucherName;
        bool isStop = isContainStop;
        string searchSqlStr = "1=1";
        if (!string.IsNullOrEmpty(searchSql))
        {
            searchSqlStr = searchSql;
        }
        OperateLogs oLog = new OperateLogs();
        IList list;

        try
        {
            //导出数据
            list = GetDTOs(ref oLog, null, fileName, searchSqlStr, isStop);

            // dispType picks the export kind (1, 2 or 3); empty means 1, and non-numeric text
            // throws, which the catch below returns as the message.
            int model = string.IsNullOrEmpty(dispType) ? 1 : int.Parse(dispType);

            VoucherType type = TypeTransfer.GetTypebyNum(model);
            //Excel转DTO的对象
            ImportAndExport voucher = ImportExportFactory.GetImportExportService(type, fileName);
            ImportExportService importService = new ImportExportService();
            DTO metaData = importService.GetDetaMeta(fileName, type);
            // Without metadata no Excel file is written, no zip is built, and the method still
            // returns "true" with a cached file name.
            if (metaData != null)
            {
                object title = metaData.GetFieldValue("Title");
                if (title != null) oLog.Title = title.ToString();
                string filePath = voucher.TransferDTOToExcel(metaData, list, type);
                oLogList.Add(oLog);
                if (filePath != "")
                {
                    fileList.Add(filePath);
                }
            }
            // Set here when the AJAX call reached this method without Page_Load having set path.
            if (string.IsNullOrEmpty(path))
            {
                path = Server.MapPath("~") + @"\Templates";
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Timestamps the zip with DateTime.Now.Ticks plus a resource text, so repeated exports
            // get distinct names such as "<ticks>_<text>.zip".
            string fName = DateTime.Now.Ticks + "_" + ResourceHelper.GetResourceValue("Account", "Account1148");
            string zFile = path + "\\" + fName + ".zip";

            if (fileList.Count > 0)
            {
                BuildFileName(fileList, path, zFile);
            }

            #region 处理导出结果

            // Caches the logs and the zip name under the same keys ExecExport fills, so the same
            // log dialog can read them.
            string sid = HttpContext.Current.Session.SessionID;
            SetCache(GetCacheKey(sid), "OperateLogs", oLogList);
            SetCache(GetCacheKey(sid), "ExportFileName", fName + ".zip");
            oprtLog.AddLog(BringType.DTS, "SYS", "SYS9103", ResourceHelper.GetResourceValue("Account", "Account1148"), Status.SUCCESS, "", "");
            return "true";
            #endregion
        }
        catch (Exception ex)
        {
            oLogList.Add(oLog);
            string message = ex.Message;
            // Quotes and line breaks are stripped so that the message can be placed inside a
            // client-side script string.
            message = message.Replace("'", "").Replace("\"", "").Replace("\r", "").Replace("\n", "");
            return message;
        }
    }


    protected void ButtOk_Click(object sender, EventArgs e)
    {
        // Disabled while the click is handled; every path below enables it again.
        ButtOk.Enabled = false;
        ArrayList fileList = new ArrayList();
        //记录操作日志
        IList<OperateLogs> oLogList = new List<OperateLogs>();
        // Session.Timeout is in minutes, so 3 * 60 keeps the session alive for three hours during
        // a long export.
        TPContext.Current.Session.Timeout = 3 * 60;//设置session过期时间为3小时
        List<CheckBox> chkBoxLst = new List<CheckBox>();
        List<TextBox> txtBoxLst = new List<TextBox>();
        List<string> templateNameList = new List<string>();
        List<string> templateTitleList = new List<string>();
        bool isExportStop = false;
        List<int> disType = new List<int>();

        // Collects five parallel lists for the checked rows (checkbox, hidden SQL box, Name,
        // Title, DisposalType), and ExecExport reads them by the same index.
        for (int i = 0; i < ExportDataGrid.Rows.Count; i++)
        {
            CheckBox chk = (CheckBox)this.ExportDataGrid.Rows[i].FindControl("CheckBoxSelect");
            if (chk == null || !chk.Checked)
            {
                continue;
            }
            TextBox txtBox = ExportDataGrid.Rows[i].FindControl("tbHidSql") as TextBox;

            chkBoxLst.Add(chk);
            txtBoxLst.Add(txtBox);
            string templateName = ((IDictionary)this.ExportDataGrid.DataKeys[i].Values)["Name"].ToString();
            templateNameList.Add(templateName);
            string templateTitle = ((IDictionary)this.ExportDataGrid.DataKeys[i].Values)["Title"].ToString();
            templateTitleList.Add(templateTitle);
            // Set again for every checked row, but always to the same page-level checkbox value.
            isExportStop = CheckBoxStop.Checked;

            // Stays -1 if the conversion throws; the value is then passed on unchanged as the
            // export kind.
            int disposalType = -1;
            try
            {
                disposalType = Convert.ToInt32(((IDictionary)this.ExportDataGrid.DataKeys[i].Values)["DisposalType"]);
            }
            catch (Exception ex)
            {
                logSrv.Error(ex.Message);
            }
            disType.Add(disposalType);

        }

        if (chkBoxLst.Count > 0)
        {
            try
            {


                string sid = TPContext.Current.User.SessionID;
                // Set before the thread starts, so the client's first status poll already sees
                // "true".
                SetCache(GetCacheKey(sid), "HasClick", "true");
                HttpContext context = HttpContext.Current;
                // The worker thread has no request context of its own, so the session id and the
                // current HttpContext are passed in args for ExecExport to restore.
                object[] args = new object[] { sid, context };
                ExecExportHandler callback = ExecExport;
                // BeginInvoke runs ExecExport on a thread-pool thread and returns at once;
                // SetExportResult runs when it finishes and receives sid as its AsyncState.
                callback.BeginInvoke(chkBoxLst, txtBoxLst, templateNameList, templateTitleList, isExportStop, disType, args, SetExportResult, sid);
                //加载当前界面
                LoadData();
                ButtOk.Enabled = true;

            }
            catch (Exception ex)
            {
                // The exception message is inserted directly into the alert text.
                Response.Write("<script>window.alert('数据导入失败，" + ex.Message + "');</script>");
                ButtOk.Enabled = true;
                return;
            }
            return;
        }
        else
        {
            // No row was checked; an alert with a resource text is shown and nothing is exported.
            Response.Write("<script>window.alert('" + ResourceHelper.GetResourceValue("Account", "Account1161") + "')</script>");
            ButtOk.Enabled = true;
            return;
        }
    }

    /// <summary>
    /// Its parameter list matches ExecExport, so the method can be started with BeginInvoke and
    /// finished with EndInvoke in SetExportResult.
    /// </summary>
    private delegate string ExecExportHandler(List<CheckBox> chkList, List<TextBox> txtList, List<string> templateNames, List<string> templateTitles, bool isExportStopped, List<int> DisposalTypeList, object[] args);

    /// <summary>
    /// Exports each selected template in turn; a failing template only records an error script in
    /// the cache and the loop moves on. Afterwards the files are zipped, the logs and zip name are
    /// cached, and a script that opens the log dialog is returned, or an alert script if the whole
    /// run fails.
    /// </summary>
    private string ExecExport(List<CheckBox> chkList, List<TextBox> txtList, List<string> templateNames, List<string> templateTitles, bool isExportStopped, List<int> DisposalTypeList, object[] args)
    {
        string scriptStr = string.Empty;
        string strpath = string.Empty;
        try
        {
            //可导出的记录集合.zip文件名称
            ArrayList fileList = new ArrayList();
            //记录操作日志
            IList<OperateLogs> oLogList = new List<OperateLogs>();

            string voucherName = string.Empty;
            //新开线程上下文数据处理
            if (args.Length == 2)
            {
                strpath = args[0].ToString();
                CallContext.SetData("c_u_i_d", args[0].ToString());
                HttpContext.Current = args[1] as HttpContext;
            }

            for (int i = 0; i < chkList.Count; i++)
            {
                string fileName = templateNames[i];
                string fileTitle = templateTitles[i];
                TextBox txtBox = txtList[i];
                //查询语句
                string searchSqlStr = "1=1";
                // The hidden box holds Base64 text, which is decoded with Encoding.Default and
                // then URL-decoded; an empty box leaves "1=1".
                if (txtBox != null && txtBox.Text.Trim().Length > 0)
                {
                    byte[] bytes = Convert.FromBase64String(txtBox.Text);
                    searchSqlStr = HttpUtility.UrlDecode(System.Text.Encoding.Default.GetString(bytes));
                }
                //额外的查询条件
                string escSql = GetVoucherTypeByVoucherName(fileName);
                IFindDataService findRuleService = ServiceFactory.getService() as IFindDataService;
                if (!string.IsNullOrEmpty(escSql))
                {
                    searchSqlStr = findRuleService.GetWhereSQLByWF(searchSqlStr, escSql);
                }
                OperateLogs oLog = new OperateLogs();

                try
                {
                    // For print templates the condition is either "1=1" or a list of template ids,
                    // and the ids are passed on as they are.
                    if (group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
                    {
                        Dictionary<string, string> printTemps = new Dictionary<string, string>();
                        string ids = string.Empty;
                        if (searchSqlStr.Trim() == "1=1")
                        {
                            ids = "";
                        }
                        else
                        {
                            ids = searchSqlStr;
                        }

                        IDTS dts = ServiceFactory.getService() as IDTS;
                        // With no ids given, every print template of this voucher is exported; for
                        // example, rows with id 5 and 7 give "5,7".
                        if (string.IsNullOrWhiteSpace(ids))
                        {
                            DataTable dt = dts.GetVoucherAllUserPrintTemplate(fileName);
                            foreach (DataRow dr in dt.Rows)
                            {
                                if (string.IsNullOrWhiteSpace(ids))
                                {
                                    ids += dr["id"].ToString();
                                }
                                else
                                {
                                    ids += "," + dr["id"].ToString();
                                }
                            }
                        }
                        printTemps.Add(fileTitle, ids);
                        // Writes the template files into path and returns their file names; oLog
                        // is filled by the service.
                        ArrayList files = dts.ExportPrintTemplates(ref oLog, printTemps, path);
                        foreach (string fs in files)
                        {
                            fileList.Add(fs);
                        }
                        oLog.Title = fileTitle;
                        oLog.VoucherName = fileName;
                        oLogList.Add(oLog);
                    }
                    else
                    {
                        int model = 1;
                        // The kind comes from the row's DisposalType, which is -1 if it could not
                        // be read.
                        model = DisposalTypeList[i];
                        VoucherType type = TypeTransfer.GetTypebyNum(model);
                        //Excel转DTO的对象
                        ImportAndExport voucher = ImportExportFactory.GetImportExportService(type, fileName);
                        ImportExportService importService = new ImportExportService();
                        DTO metaData = importService.GetDetaMeta(fileName, type);


                        //用于判断bom是否是批量导出
                        int exportTimes = importService.ExportTimes(fileName, searchSqlStr, isExportStopped);

                        if (type == VoucherType.BOM)
                        {
                            // BOM exports run in batches only when the account option
                            // BOMExportInBatch is true; otherwise they are forced to a single
                            // pass.
                            object isExportInBatch = accountOptionService.GetAccValue(typeof(bool), "BOMExportInBatch");
                            if (!bool.Parse(isExportInBatch.ToString()))
                            {
                                exportTimes = -1;
                            }
                        }
                        if (exportTimes == -1)
                        {
                            //导出数据
                            IList list = GetDTOs(ref oLog, metaData, fileName, searchSqlStr, isExportStopped);

                            if (metaData != null)
                            {
                                object title = metaData.GetFieldValue("Title");
                                if (title != null) oLog.Title = title.ToString();

                                string filePath = voucher.TransferDTOToExcel(metaData, list, type);
                                oLogList.Add(oLog);
                                if (filePath != "")
                                {
                                    fileList.Add(filePath);
                                }
                            }
                        }
                        else
                        {
                            int totalCount = 0;
                            List<string> list1 = new List<string>();
                            // A batch count of 0 is treated as one batch.
                            exportTimes = exportTimes == 0 ? 1 : exportTimes;
                            for (int j = 0; j < exportTimes; j++)
                            {
                                //导出数据
                                IList list = GetDTOs(ref oLog, metaData, fileName, searchSqlStr, isExportStopped, j);
                                if (metaData != null)
                                {
                                    object title = metaData.GetFieldValue("Title");
                                    if (title != null) oLog.Title = title.ToString();

                                    string filePath = voucher.TransferDTOToExcel(metaData, list, type, j);
                                    // Each batch overwrites oLog.SucceedCount, so the running
                                    // total is summed here; for example, batches of 1000, 1000 and
                                    // 250 rows give 2250.
                                    totalCount += oLog.SucceedCount;
                                    if (filePath != "")
                                    {
                                        list1.Add(filePath);
                                    }
                                }
                                list = null;
                                // The batch list is dropped and a collection forced before the
                                // next batch is loaded.
                                GC.Collect();
                            }
                            //仅此类型下合并，其他表不支持大数据量导出
                            if (type == VoucherType.Component)
                            {
                                string totalFile = string.Empty;
                                if (list1.Count > 1)
                                {
                                    totalFile = voucher.CombineExcel(metaData, list1);
                                }
                                else if (list1.Count > 0)
                                {
                                    totalFile = list1[0];
                                }
                                fileList.Add(totalFile);
                            }
                            else if (list1.Count > 0)
                            {
                                fileList.AddRange(list1);
                            }

                            oLog.SucceedCount = totalCount;
                            oLogList.Add(oLog);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failed template still gets its log entry. The message, cleaned of quotes
                    // and line breaks, is cached as an alert script under ExportDataExceptionRes,
                    // and the loop continues with the next template.
                    oLogList.Add(oLog);
                    LoadData();

                    string message = ex.Message;
                    message = message.Replace("'", "").Replace("\"", "").Replace("\r", "").Replace("\n", "");
                    SetCache(GetCacheKey(strpath), "ExportDataExceptionRes", "<script defer='defer'>alert('" + message + "',5);okclick=function(){return false;}</script>");
                    continue;
                }
            }



            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fName = DateTime.Now.Ticks + "_" + ResourceHelper.GetResourceValue("Account", "Account1148");
            string zFile = path + "\\" + fName + ".zip";

            // The zip is built only when at least one file was produced; the name and logs are
            // cached either way.
            if (fileList.Count > 0)
            {
                BuildFileName(fileList, path, zFile);
            }

            string zipFileName = fName + ".zip";
            // Both entries are keyed by the session id, which the log dialog URL below also
            // carries.
            SetCache(GetCacheKey(strpath), "OperateLogs", oLogList);
            SetCache(GetCacheKey(strpath), "ExportFileName", zipFileName);

            #region 处理导出结果
            // Hides the parent window's loading element and opens the log dialog for this session;
            // if that fails, a resource message is shown instead.
            string scriptLog = "try{if(top.window.befload)top.window.befload.style.display='none';"
                + "window.showModalDialog('SM/DTS/ExportOperateLog.aspx?sid=" + strpath + "','" + ResourceHelper.GetResourceValue("Account", "Account1162")
                + "','dialogWidth:540px; dialogHeight:410px;status:no;help:no;center:yes "
                + "', function (val) {if (val) {} });}catch(e){top.window.Talert('"
                + ResourceHelper.GetResourceValue("Account", "Account1453") + "',5);}";
            oprtLog.AddLog(BringType.DTS, "SYS", "SYS9103", ResourceHelper.GetResourceValue("Account", "Account1148"), Status.SUCCESS, "", "");
            scriptStr = scriptLog;
            #endregion
        }
        catch (Exception ex)
        {
            logSrv.Error(ex.Message);
            logSrv.Error(ex.StackTrace);
            // Failures outside the per-template loop return a script that shows an alert and
            // disables the OK handler on the client.
            scriptStr = "alert('" + ex.Message + "',5);okclick=function(){return false;}";
        }
        return scriptStr;
    }

    private void SetExportResult(IAsyncResult callBack)
    {
        try
        {
            // Runs on a pool thread when ExecExport finishes; EndInvoke returns the script string
            // ExecExport built.
            ExecExportHandler handler = ((AsyncResult)callBack).AsyncDelegate as ExecExportHandler;
            string resultStr = handler.EndInvoke(callBack);
            // AsyncState is the session id passed to BeginInvoke, so the result lands under the
            // same cache key the client polls.
            object ar = callBack.AsyncState;

            callBack.AsyncWaitHandle.Close();
            string sid = ar.ToString();

            // GetExportResult picks up this entry once and then removes it.
            SetCache(GetCacheKey(sid), "ExportResult", resultStr);
        }
        catch (Exception ex)
        {
            logSrv.Error(ex.Message);
            logSrv.Error(ex.StackTrace);
            try
            {
                // The wait handle is closed on the error path as well; a failure to close it is
                // only logged.
                callBack.AsyncWaitHandle.Close();
            }
            catch (Exception ee)
            {
                logSrv.Error(ee.Message);
                logSrv.Error(ee.StackTrace);
            }
        }
    }

    private void BuildFileName(ArrayList files, string path, string fName)
    {
        // Waits for the shared "ExportReName" lock, checking again every 10 ms. While it holds the
        // lock it renames the files, zips them into fName, deletes the sources, and releases the
        // lock in finally.
        IGranuleLockService gallocking = ServiceFactory.getService() as IGranuleLockService;
        bool islock = true;
        while (islock)
        {
            string ltype = "ExportReName";
            string sid = null;
            if (gallocking.IsLocked(ltype, ref sid))
            {
                Thread.Sleep(10);
                continue;
            }
            // The loop ends after this pass; the lock is taken only after IsLocked has reported it
            // free.
            islock = false;

            gallocking.AddLock(ltype, sid);
            try
            {
                for (int i = 0; i < files.Count; i++)
                {
                    string f = files[i].ToString();
                    if (File.Exists(f))
                    {
                        FileInfo tfile = new FileInfo(f);
                        // Drops everything up to and including the first underscore; for example,
                        // "6380_Inventory.xls" becomes "Inventory.xls", and a name without an
                        // underscore stays whole because IndexOf returns -1.
                        string tempFile = path + "\\" + tfile.Name.Substring(tfile.Name.IndexOf("_") + 1);
                        if (File.Exists(tempFile))
                        {
                            // A file left over with the target name is deleted so that the move
                            // does not fail.
                            File.Delete(tempFile);
                        }
                        File.Move(f, tempFile);
                        // The list entry is updated so that the zipper and the cleanup below use
                        // the new name.
                        files[i] = tempFile;
                    }
                }
                ZIPPER zipper = new ZIPPER();
                zipper.FolderToZIP = path;
                zipper.FileNamesToZIP = files;
                zipper.FileNameZipped = fName;
                zipper.ZipFiles();
                // Source files are deleted after zipping; a failed delete is only logged at info
                // level.
                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        logSrv.Info(ex.Message);
                    }
                }
                zipper.Dispose();
            }
            finally
            {
                gallocking.ReleaseLock(ltype);
            }
        }
    }

    /// <summary>
    /// Records the template name on the log. An exportTimes of -1 loads the whole set using the
    /// metadata; any other value loads only that batch, through the overload that takes no
    /// metadata.
    /// </summary>
    private IList GetDTOs(ref OperateLogs oLogs, DTO metaData, string voucherName, string condition, bool isExportStopped, int exportTimes = -1)
    {
        oLogs.VoucherName = voucherName;
        IDataTransfer dataTransfer = ImportExportFactory.GetImportExportService();
        // Compared after ToLower, so any casing of "inventory" gets the condition rewrite.
        if (voucherName.ToLower() == "inventory")//【基础档案】导出库存EXL的时候，对取值条件进行修改，先找到父项的数据，如果没有找到再找子项的数据
        {
            condition = FilterCondition(condition);
        }
        if (exportTimes == -1)
        {
            return dataTransfer.ExportData(ref oLogs, metaData, voucherName, condition, isExportStopped);
        }
        else
        {
            return dataTransfer.ExportData(ref oLogs, voucherName, condition, isExportStopped, exportTimes);
        }

    }

    //【基础档案】导出库存EXL的时候，对取值条件进行修改，先找到父项的数据，如果没有找到再找子项的数据
    private string FilterCondition(string condition)
    {
        // Each of five fixed "flag is '0' or null" clauses is replaced by 1=1, which removes those
        // restrictions; for example, "a=1 and (InventoryDTO.IsSale='0' or (InventoryDTO.IsSale is
        // null))" becomes "a=1 and (1=1)".
        if (condition.Contains("InventoryDTO.IsSale='0' or (InventoryDTO.IsSale is null)"))
        {
            condition = condition.Replace("InventoryDTO.IsSale='0' or (InventoryDTO.IsSale is null)", "1=1");
        }
        if (condition.Contains("InventoryDTO.IsMadeSelf='0' or (InventoryDTO.IsMadeSelf is null)"))
        {
            condition = condition.Replace("InventoryDTO.IsMadeSelf='0' or (InventoryDTO.IsMadeSelf is null)", "1=1");
        }
        if (condition.Contains("InventoryDTO.IsMadeRequest='0' or (InventoryDTO.IsMadeRequest is null)"))
        {
            condition = condition.Replace("InventoryDTO.IsMadeRequest='0' or (InventoryDTO.IsMadeRequest is null)", "1=1");
        }
        if (condition.Contains("InventoryDTO.IsPurchase='0' or (InventoryDTO.IsPurchase is null)"))
        {
            condition = condition.Replace("InventoryDTO.IsPurchase='0' or (InventoryDTO.IsPurchase is null)", "1=1");
        }
        if (condition.Contains("InventoryDTO.IsMaterial='0' or (InventoryDTO.IsMaterial is null)"))
        {
            condition = condition.Replace("InventoryDTO.IsMaterial='0' or (InventoryDTO.IsMaterial is null)", "1=1");
        }
        return condition;
    }

    /// <summary>
    /// Client id of the header's select-all checkbox. The header row is bound before the data rows,
    /// which put this id into their CheckChange handlers.
    /// </summary>
    private string cbAllId = string.Empty;//全选


    protected void ExportDataGrid_RowCreated(object sender, GridViewRowEventArgs e)
    {

    }

    /// <summary>
    /// The header row records the select-all checkbox id; each data row wires its search link and
    /// checkbox to client functions; and every row that has a select checkbox adds its client id to
    /// the ClientCheckBoxControls array.
    /// </summary>
    protected void ExportDataGrid_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header)
        {

            CheckBox cb = e.Row.Cells[0].FindControl("CheckBoxAllSelect") as CheckBox;
            if (cb != null)
            {
                cbAllId = cb.ClientID;
            }
        }
        else if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowState == DataControlRowState.Alternate)
        {
            if (e.Row.DataItem != null)
            {
                CheckBox cb = e.Row.Cells[4].FindControl("CheckBoxSelect") as CheckBox;
                LinkButton linkSearch = e.Row.Cells[5].FindControl("link2") as LinkButton;
                TextBox tb = e.Row.Cells[2].FindControl("tbHidSql") as TextBox;
                string name = DataBinder.Eval(e.Row.DataItem, "Name", "");
                string disposaltype = DataBinder.Eval(e.Row.DataItem, "DisposalType", "");

                // A print template needs the id of its print directory, looked up by template
                // name, to open the print template selector.
                if (group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
                {
                    IPrintService service = ServiceFactory.getService() as IPrintService;
                    PrintDirDTO printDto = service.GetTemplatesByName(name);
                    string doName = "EapPrintTemplateDTO";
                    string doMetaId = printDto.ID.ToString();
                    linkSearch.Attributes["onclick"] = "selectPrintTemp('" + doName + "','" + doMetaId + "','" + tb.ClientID + "','" + linkSearch.ClientID + "');";
                }
                else
                {
                    // Other templates open the condition search with the template name, the export
                    // kind, the hidden SQL box that receives the condition, and the link.
                    linkSearch.Attributes["onclick"] = "show('" + name + "','" + disposaltype + "','" + tb.ClientID + "','" + linkSearch.ClientID + "');";
                }


                cb.Attributes.Add("onclick", " CheckChange(this,'" + linkSearch.ClientID + "','" + cbAllId + "')");
                string isSearch = DataBinder.Eval(e.Row.DataItem, "IsSearch", "");
                // The search link is shown only when the template's IsSearch value is true.
                linkSearch.Visible = Convert.ToBoolean(isSearch);
            }
        }

        CheckBox cbTotal = (CheckBox)e.Row.FindControl("CheckBoxSelect");
        if (cbTotal != null)
        {
            // Adds each row checkbox's client id to a client-side array that the select-all logic
            // can walk.
            Page.ClientScript.RegisterArrayDeclaration("ClientCheckBoxControls", "'" + cbTotal.ClientID + "'");
        }
    }

}
