/*
 * Builds the step-two page for creating a smart-report query plan: it reads the chosen template
 * IDs from session, loads their keywords and turns each keyword into a filter control on a search
 * control. Page_Load runs InitForm only on first load, which loads keywords into Datalist, writes
 * JavaScript key arrays, builds the search plan and hooks a pre-render handler. That handler later
 * fills each control with default values derived from the account's enable period and the start
 * period. AjaxPro-exposed methods serve the browser afterwards: period lists per year,
 * duplicate-report checks across templates, and registering or releasing a mutex entry for
 * report-data work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Profile;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.EAP.Data;
using Ufida.T.SM.PeriodSetting.DTO;
using AjaxPro;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.SearchControl;
using Ufida.T.SM.Interface.MultiCompany;
using Ufida.T.SM.DTO.MultiCompany;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.Print.Utils;
using System.Web.UI.WebControls;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;

[AjaxNamespace("SearchCreateStep2")]
public class FormReport_SearchCreate_Step2 : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Control fields are bound from the page markup; the code below assumes each one exists.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected Ufida.T.EAP.WebControls.Tab Tab1;
    protected Ufida.T.EAP.WebControls.TabStrip FormRptTab;
    protected SimpleSearchControl searchctrl;
    protected Ufida.T.EAP.WebControls.PageView PageView1;
    protected Ufida.T.EAP.WebControls.MultiPage RadMultiPage1;
    protected System.Web.UI.WebControls.Button btnBack;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Taken from the "mode" query value, default 0; only mode 2 keeps the back button visible.
    /// </summary>
    protected int mode;
    /// <summary>
    /// True when templateId holds a comma, meaning several templates were selected together and
    /// their keywords must be merged.
    /// </summary>
    protected bool isMoreIds;

    /// <summary>
    /// Services are looked up once per page instance through the factory; the cast yields null if
    /// the factory returns another type.
    /// </summary>
    protected IPeriodService periodService = ServiceFactory.getService() as IPeriodService;
    protected IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
    protected IAccount _IAccount = ServiceFactory.getService() as IAccount;
    protected IFunctionEnable functionEnableService = ServiceFactory.getService() as IFunctionEnable;
    protected IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
    /// <summary>
    /// Replaced by GetAccountYear during InitForm and inside GetPeriodList; InitSearchCtrl and
    /// GetPeriodList compare years and periods against it.
    /// </summary>
    protected PeriodDTO startPeriod = new PeriodDTO();
    /// <summary>
    /// Comma-separated template ID list copied from session key "allTemplateIds"; stays empty when
    /// that key is absent.
    /// </summary>
    protected string templateId = String.Empty;
    /// <summary>
    /// HTML row shown instead of the search control when no keyword is configured; set only by
    /// GetKeyWords.
    /// </summary>
    protected string KeyWordsTable = String.Empty;
    protected string pageTitle = String.Empty;
    /// <summary>
    /// JavaScript declaring the keysQuery array (keyword names only), produced by GetKeyWords for
    /// the markup to emit.
    /// </summary>
    protected string keyStr = String.Empty;
    /// <summary>
    /// JavaScript declaring the keys array: five fixed names followed by the keyword names.
    /// </summary>
    protected string findkeyStr = String.Empty;
    protected string pageFlag = String.Empty;
    protected string typeName = String.Empty;
    protected string source = String.Empty;
    /// <summary>
    /// Script paths depend on the host environment and are set by InitRelyJs; the three paths left
    /// empty outside TplusBrowser stay empty strings.
    /// </summary>
    protected string billOneHelperJsPath = string.Empty;
    protected string billOneJsPath = string.Empty;
    protected string windowbaseJsPath = string.Empty;
    protected string onload = String.Empty;
    /// <summary>
    /// KeyList holds every defined keyword and is used only to look up display titles; Datalist
    /// holds the keywords attached to the selected templates, in SortId order, and drives both the
    /// search plan and the default values.
    /// </summary>
    List<ReportKeyWordsDTO> KeyList = new List<ReportKeyWordsDTO>();
    List<ReportKeyWordsDataDTO> Datalist = new List<ReportKeyWordsDataDTO>();

    private IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;
    private ITemplateInterface _ITemplateInterface = ServiceFactory.getService() as ITemplateInterface;

    /// <summary>
    /// Typed view of the current request's profile; the cast throws if the configured profile is a
    /// different type.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before anything else so the script paths are set on postbacks too, not only on
        // first load.
        InitRelyJs();
        // HTML-encoded because typeName is written into the page; InitPageForm may overwrite it
        // with the template's stored name.
        typeName = Server.HtmlEncode(HttpGetter.GetString("templateName"));
        mode = HttpGetter.GetInt("mode", 0);
        if (TPContext.Current.Session["allTemplateIds"] != null)
        {
            templateId = TPContext.Current.Session["allTemplateIds"].ToString();
        }
        // Computed on every request, so InitPageForm and any postback see the same
        // single-or-multiple decision.
        isMoreIds = templateId.IndexOf(",") != -1;
        // Registers this class with AjaxPro so the [AjaxMethod] members below are callable from
        // the page's script under the "SearchCreateStep2" namespace.
        AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(typeof(FormReport_SearchCreate_Step2));
        if (!Page.IsPostBack)
        {
            InitForm();
        }
    }

    private void InitRelyJs()
    {
        if (!TUFOPrintHelper.IsTplusBrowser())//不存在于TplusBrowser.exe内便是存在于浏览器加载TUFO.Component的控件
        {
            windowbaseJsPath = "js/windowbase.js";
        }
        else
        {
            windowbaseJsPath = "FormReport_New/windowbase.js";
            billOneHelperJsPath = "js/BillOneHelper/BillOneHelper.js";
            billOneJsPath = "js/BillOneHelper/BillOne.js";
            onload = "FormReport_New/onloadJs/onload.js";
        }
    }

    protected override void InitForm()
    {
        // Order matters here: InitPageForm fills KeyList and Datalist, GetKeyWords and
        // InitSearchControl1 read them, and the pre-render handler reads startPeriod, which
        // GetAccountYear sets before pre-render fires.
        Tab1.Text = GetResourceName("FPTool0011");//"查询条件";
        InitPageForm();
        GetKeyWords();
        InitSearchControl1();
        // The handler is attached only on the first load because InitForm is skipped on postbacks,
        // so defaults are applied only to the initial render.
        searchctrl.PreRenderFilterControl += new EventHandler(searchctrl_PreRenderFilterControl);
        GetAccountYear();
        // Client-side hover and press effects just swap the CSS class between btn_hover and
        // btn_normal.
        btnBack.Attributes.Add("onmouseover", "this.className='btn_hover'");
        btnBack.Attributes.Add("onMouseOut", "this.className='btn_normal'");
        btnBack.Attributes.Add("onmousedown", "this.className='btn_normal'");
        btnBack.Text = GetResourceName("FPCommon21");
        if (mode != 2)
        {
            btnBack.Visible = false;
        }
    }


    private void InitPageForm()
    {
        // The display name is looked up only for a single template; with several IDs the name from
        // the query string is kept. A name of one character or less is also ignored.
        if (templateId.IndexOf(",") == -1) {
            ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
            ReportTemplateBasicDTO reportType = templateService.GetTemplateBasicByID(templateId);
            if (reportType != null && reportType.Name.Length > 1)
            {
                typeName = Server.HtmlEncode(reportType.Name);
            }
            
        }
        // With no template ID, KeyList and Datalist stay empty, so GetKeyWords later hides the
        // search control and shows the hint row.
        if (templateId.Length >= 1)
        {
            KeyList = keyWordsService.GetAllKeyWords();
            if (!isMoreIds)
            {
                Datalist = keyWordsService.GetTemplateKeyWords(templateId);
            }
            else
            {
                // Merges keywords from all templates: the first template's list is taken whole,
                // and later templates add only keywords whose KeyName is not already present,
                // compared case-insensitively. For example, lists A={KeyYear,KeyMonth} and
                // B={keyyear,KeyAccount} merge to {KeyYear,KeyMonth,KeyAccount}, keeping the first
                // template's KeyYear entry.
                string[] arrIds = templateId.Split(',');
                for (int i = 0; i < arrIds.Length; i++)
                {
                    if (i == 0)
                    {
                        Datalist = keyWordsService.GetTemplateKeyWords((object)arrIds[i]);
                    }
                    else
                    {
                        List<ReportKeyWordsDataDTO> tempDatalist = keyWordsService.GetTemplateKeyWords((object)arrIds[i]);
                        foreach (ReportKeyWordsDataDTO dataDTO in tempDatalist)
                        {
                            bool isAdd = true;
                            foreach (ReportKeyWordsDataDTO existDataDto in Datalist)
                            {
                                if (existDataDto.KeyName.Equals(dataDTO.KeyName, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    isAdd = false;
                                    break;
                                }
                            }
                            if (isAdd)
                            {
                                Datalist.Add(dataDTO);
                            }
                        }
                    }

                }
            }
            //按首位为零的ID升序排序
            Reverser<ReportKeyWordsDTO> rKeyList = new Reverser<ReportKeyWordsDTO>(new ReportKeyWordsDTO(), "ID", ReverserInfo.Direction.Asc);
            // Sorting Datalist by SortId fixes the order of the filter items and of the JavaScript
            // key arrays built from it.
            KeyList.Sort(rKeyList);
            Reverser<ReportKeyWordsDataDTO> rDatalist = new Reverser<ReportKeyWordsDataDTO>(new ReportKeyWordsDataDTO(), "SortId", ReverserInfo.Direction.Asc);
            Datalist.Sort(rDatalist);
        }
      
        Tab1.Attributes.Add("onclick", "HandleTab1Click()");
        // Lower-cased so the value compares consistently; an absent or empty value falls back to
        // "query".
        pageFlag = HttpGetter.GetString("pageFlag").ToLower();
        if (pageFlag.Length < 1)
        {
            pageFlag = "query";
        }
        source = HttpGetter.GetString("source");
        pageTitle = GetResourceName("FPtitle028");//"智能报表 - 新建查询方案"
        Tab1.Visible = true;
        FormRptTab.SelectedIndex = 0;
        RadMultiPage1.SelectedIndex = 0;
    }

    private void GetAccountYear()
    {
        startPeriod = PageCommon.GetAccountYear();
    }

    void searchctrl_PreRenderFilterControl(object sender, EventArgs e)
    {
        InitSearchCtrl(searchctrl);
    }

    private void InitSearchCtrl(SimpleSearchControl searchControl)
    {
        UFTable companyTable = new UFTable();
        RefComboBox month = new RefComboBox();

        // The enable year and period arrive as one "year.period" string; for "2020.3" the split
        // gives year 2020 and period 3. Without a dot both stay -1.
        string enabledateStr = periodService.GetEnableYearAndPeriod();
        string[] enabledate = enabledateStr.Split('.');
        int EnableDateYear = -1;
        int EnableDatePeriod = -1;
        if (enabledate.Length > 1)
        {
            EnableDateYear = Convert.ToInt32(enabledate[0]);
            EnableDatePeriod = Convert.ToInt32(enabledate[1]);
        }
        // The enable values are moved up to the start period when they are not later than it. With
        // enable 2019.5 and start 2021/1 the result is 2021/1. With enable 2023.5 and start 2021/2
        // the year stays 2023 but the period becomes 2.
        if (EnableDateYear <= startPeriod.CurrentYear)
        {
            EnableDateYear = startPeriod.CurrentYear;
            EnableDatePeriod = startPeriod.CurrentPeriod;
        }
        else
        {
            EnableDatePeriod = startPeriod.CurrentPeriod;
        }
        //查询是否显示“无科目属性”科目
        AccInformationDTO entity = accountOptionService.GetAccountInfo(string.Empty, "ContainsWithoutAccount");
        // Random numbers from 1 to 99 fill the EnumId and Id values of the generated combo items;
        // Code and Name carry the real values.
        Random rd = new Random();
        if (Datalist.Count > 0)
        {
            foreach (ReportKeyWordsDataDTO dataDto in Datalist)
            {
                // Matching is on the lower-cased KeyName, so keywords stored in any case map to
                // the same control. Each lookup in FilterControls uses the original KeyName, which
                // InitSearchControl1 used as the FieldName.
                switch (dataDto.KeyName.ToLower())
                {
                    case "keyproof":
                        {
                            //凭证标志
                            CheckBox cb = (CheckBox)searchControl.FilterControls[dataDto.KeyName].SearcherControl1;
                            cb.Checked = false;
                            if (entity.Value == "1")
                            {
                                cb.Checked = true;
                            }
                        }
                        break;
                    case "keyyear":
                        {
                            // Year options are filled only when the combo has no items yet. Only
                            // years from the start year onward are offered, reading the year from
                            // the first column of each row.
                            companyTable = periodService.GetYears();
                            month = (RefComboBox)searchControl.FilterControls[dataDto.KeyName].SearcherControl1;
                            month.OnComboClick = "onYearComboClickHandler";
                            if (month != null && companyTable != null && companyTable.DataTable != null)
                            {
                                if (month.EnumItems == null || month.EnumItems.Count == 0)
                                {
                                    month.ShowRefButton = false;
                                    month.ShowComboButton = true;

                                    IList<EnumItem> monthDataItems = new List<EnumItem>();
                                    foreach (DataRow dr in companyTable.DataTable.Rows)
                                    {
                                        if (startPeriod.CurrentYear <= Convert.ToInt32(dr[0]))
                                        {
                                            EnumItem dataItem = new EnumItem();
                                            dataItem.EnumId = rd.Next(1, 100).ToString();
                                            dataItem.Code = dr[0].ToString();
                                            dataItem.Name = dr[0].ToString();
                                            dataItem.Id = rd.Next(1, 100).ToString();
                                            monthDataItems.Add(dataItem);
                                        }
                                    }
                                    month.EnumItems = monthDataItems;
                                    month.EnumName = dataDto.KeyName;
                                    month.AutoLoadData = false;
                                    // The default year is the login date's year, but never earlier
                                    // than the adjusted enable year.
                                    if (periodService.GetYear(CurrentUser.LoginDate) < EnableDateYear)
                                    {
                                        month.Text = EnableDateYear.ToString();
                                    }
                                    else
                                    {
                                        month.Text = periodService.GetYear(CurrentUser.LoginDate).ToString();
                                    }
                                }
                            }
                        }
                        break;
                    case "keymonth":
                        {
                            // Period options come from the user's accounting year. If that year is
                            // after the enable year every period is offered; otherwise only
                            // periods at or after the enable period are.
                            List<PeriodDTO> periodDTOs = periodService.GetPeriodOnlyList(CurrentUser.AccountantYear) as List<PeriodDTO>;
                            companyTable = periodService.GetYears();
                            month = (RefComboBox)searchControl.FilterControls[dataDto.KeyName].SearcherControl1;
                            if (month != null && companyTable != null && companyTable.DataTable != null)
                            {
                                if (month.EnumItems == null || month.EnumItems.Count == 0)
                                {
                                    month.ShowRefButton = false;
                                    month.ShowComboButton = true;

                                    IList<EnumItem> monthDataItems = new List<EnumItem>();
                                    foreach (PeriodDTO dr in periodDTOs)
                                    {
                                        if (CurrentUser.AccountantYear > EnableDateYear)
                                        {
                                            EnumItem dataItem = new EnumItem();
                                            dataItem.EnumId = rd.Next(1, 100).ToString();
                                            dataItem.Code = dr.CurrentPeriod.ToString();
                                            dataItem.Name = dr.CurrentPeriod.ToString();
                                            dataItem.Id = rd.Next(1, 100).ToString();
                                            monthDataItems.Add(dataItem);
                                        }
                                        else if (dr.CurrentPeriod >= EnableDatePeriod)
                                        {
                                            EnumItem dataItem = new EnumItem();
                                            dataItem.EnumId = rd.Next(1, 100).ToString();
                                            dataItem.Code = dr.CurrentPeriod.ToString();
                                            dataItem.Name = dr.CurrentPeriod.ToString();
                                            dataItem.Id = rd.Next(1, 100).ToString();
                                            monthDataItems.Add(dataItem);
                                        }
                                    }
                                    // Four quarter entries are appended after the monthly periods,
                                    // using the same Chinese labels as both Code and Name, so a
                                    // quarter is stored by its label rather than a number.
                                    for (int i = 1; i <= 4; i++)
                                    {
                                        string QName = string.Empty;
                                        switch (i)
                                        {
                                            case 1:
                                                QName = "一季度";
                                                break;
                                            case 2:
                                                QName = "二季度";
                                                break;
                                            case 3:
                                                QName = "三季度";
                                                break;
                                            default:
                                                QName = "四季度";
                                                break;
                                        }
                                        EnumItem dataItem = new EnumItem();
                                        dataItem.EnumId = rd.Next(1, 100).ToString();
                                        dataItem.Code = QName;
                                        dataItem.Name = QName;
                                        dataItem.Id = rd.Next(1, 100).ToString();
                                        monthDataItems.Add(dataItem);
                                    }
                                    month.EnumItems = monthDataItems;
                                    month.EnumName = dataDto.KeyName;
                                    month.AutoLoadData = false;
                                    //月份
                                    if (periodService.GetYear(CurrentUser.LoginDate) < EnableDateYear)
                                    {
                                        month.Text = EnableDatePeriod.ToString();
                                    }
                                    else if (periodService.GetYear(CurrentUser.LoginDate) == EnableDateYear)
                                    {
                                        if (EnableDatePeriod < periodService.GetPeriod(CurrentUser.LoginDate))
                                        {
                                            month.Text = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
                                        }
                                        else
                                        {
                                            month.Text = EnableDatePeriod.ToString();
                                        }

                                    }
                                    else
                                    {
                                        month.Text = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
                                    }
                                }
                            }
                        }
                        break;
                    case "keydeptname":
                        {
                            string companyName = string.Empty;
                            // The company name comes from the first row of GetModifyAccount; it
                            // stays empty when there are no rows.
                            UFTable table = _IAccount.GetModifyAccount();
                            if (table.DataTable != null && table.DataTable.Rows.Count > 0)
                            {
                                companyName = table.DataTable.Rows[0]["CompanyName"].ToString();
                                table.Clear();
                            }

                            TextBox txt = (TextBox)searchControl.FilterControls[dataDto.KeyName].SearcherControl1;
                            if (txt != null)
                            {
                                txt.Text = companyName;
                            } 
                        }
                        break;
                    case "keyaccount":
                        {
                            month = (RefComboBox)searchControl.FilterControls[dataDto.KeyName].SearcherControl1;
                            if (month != null)
                            {
                                IAccount table = ServiceFactory.getService() as IAccount;
                                IList<EnumItem> monthDataItems = new List<EnumItem>();
                                // Each existing account becomes a combo item. Its Name is the
                                // account number left-padded with zeros to six digits in brackets,
                                // then the account name, so number "12" with name "Demo" shows as
                                // "[000012]Demo".
                                UFTable accTable = table.GetExistAccount();
                                foreach (DataRow dr in accTable.DataTable.Rows)
                                {
                                    EnumItem dataItem = new EnumItem();
                                    dataItem.Id = dr["ID"].ToString();
                                    dataItem.Code = dr["cAcc_Num"].ToString();
                                    dataItem.Name = "[" + dr["cAcc_Num"].ToString().PadLeft(6, '0') + "]" + dr["cAcc_Name"].ToString();
                                    monthDataItems.Add(dataItem);
                                }
                                month.EnumItems = monthDataItems;
                                month.EnumName = dataDto.KeyName;
                                month.AutoLoadData = false;
                            }
                        }
                        break;
                    case "keyaccounttype":
                        {
                            month = (RefComboBox)searchControl.FilterControls[dataDto.KeyName].SearcherControl1;
                            if (month != null)
                            {
                                IMultiCompanyClass multiCompanyService = ServiceFactory.getService() as IMultiCompanyClass;
                                string cardNumber = string.Empty;
                                // A card number is passed only in the ManyCards deployment; in
                                // every other deployment GetAll receives an empty string.
                                if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.ManyCards)
                                {
                                    UserInfo userInfo = (UserInfo)TPContext.Current.User;
                                    cardNumber = userInfo.CardNo;
                                }
                                IList<EnumItem> monthDataItems = new List<EnumItem>();
                                IList<MultiCompanyClassDTO> tableDims = multiCompanyService.GetAll(cardNumber);
                                foreach (MultiCompanyClassDTO multiCompany in tableDims)
                                {
                                    EnumItem dataItem = new EnumItem();
                                    dataItem.Id = multiCompany.ID.ToString();
                                    dataItem.Code = multiCompany.Code;
                                    dataItem.Name = multiCompany.Name;
                                    monthDataItems.Add(dataItem);
                                }
                                month.EnumItems = monthDataItems;
                                month.EnumName = dataDto.KeyName;
                                month.AutoLoadData = false;
                            }
                        }
                        break;
                }
            }
        }
    }

    private void InitSearchControl1()
    {

        /// 定义查询方案
        Random rd = new Random();
        // Plan, search-info and item IDs are random values from 1 to 99; only the fixed plan and
        // info names are constant.
        SearchPlanInfo plan = new SearchPlanInfo();
        plan.ID = rd.Next(1, 100);
        plan.PlanName = "FormReportPlan";

        /// 定义查询信息
        SearchInfo info = new SearchInfo();
        info.ID = rd.Next(1, 100).ToString();
        info.Name = "FormReportSI";

        ///定义查询方案
        plan.SearchInfo = info;

        ///定义查询项目
        int fromI = 1; //查询项目位置 自定义查询项目不从0开始
        foreach (ReportKeyWordsDataDTO dataDto in Datalist)
        {
            SearchPlanItem item = new SearchPlanItem();
            // KeyDeptName becomes a free-text box limited to 30 characters and KeyProof a boolean
            // checkbox. Every other keyword becomes a drop-down-list combo whose items are filled
            // later by InitSearchCtrl.
            if (dataDto.KeyName.ToLower() == "keydeptname")
            {
                item.SearchItem = new SearchItem();
                item.SearchItem.ID = rd.Next(1, 100);
                item.SearchItem.IsSystem = false;
                item.SearchItem.CanFilterSearch = true;
                item.SearchItem.FieldName = dataDto.KeyName;
                // The title comes from KeyList; a keyword missing there gets an empty title.
                item.SearchItem.FieldTitle = GetKeyName(KeyList, dataDto.KeyName);
                item.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                item.SearchItem.CtrlInfo.ID = rd.Next(1, 100);
                item.SearchItem.CtrlInfo.CanSQL = true;
                item.SearchItem.CtrlInfo.ShowComboButton = true;
                item.SearchItem.CtrlInfo.ShowRefButton = false;
                item.SearchItem.CtrlInfo.RefWhere = string.Empty;
                item.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
                item.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                item.SearchItem.CtrlInfo.ValueType = "Name";
                item.SearchItem.CtrlInfo.EnumName = string.Empty;
                item.SearchItem.CtrlInfo.MaxLength = new Nullable<int>(30);
                item.SearchItem.CtrlInfo.ControlType = ControlType.TextBox;
                item.OrderNum = fromI;
                item.ID = (100 + fromI).ToString();
            }
            else if (dataDto.KeyName.ToLower() == "keyproof")
            {
                item.SearchItem = new SearchItem();
                item.SearchItem.ID = rd.Next(1, 100);
                item.SearchItem.IsSystem = false;
                item.SearchItem.CanFilterSearch = true;
                item.SearchItem.FieldName = dataDto.KeyName;
                item.SearchItem.FieldTitle = GetKeyName(KeyList, dataDto.KeyName);
                item.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                item.SearchItem.CtrlInfo.ID = rd.Next(1, 100);
                item.SearchItem.CtrlInfo.CanSQL = true;
                item.SearchItem.CtrlInfo.ShowComboButton = true;
                item.SearchItem.CtrlInfo.ShowRefButton = false;
                item.SearchItem.CtrlInfo.RefWhere = string.Empty;
                item.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
                item.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                item.SearchItem.CtrlInfo.ValueType = "Name";
                item.SearchItem.CtrlInfo.EnumName = string.Empty;
                item.SearchItem.CtrlInfo.MaxLength = new Nullable<int>(30);
                item.SearchItem.CtrlInfo.ControlType = ControlType.BoolCheckBox;
                item.OrderNum = fromI;
                item.ID = (100 + fromI).ToString();
            }
            else
            {
                item.SearchItem = new SearchItem();
                item.SearchItem.ID = rd.Next(1, 100);
                item.SearchItem.IsSystem = false;
                item.SearchItem.CanFilterSearch = true;
                item.SearchItem.FieldName = dataDto.KeyName;
                item.SearchItem.FieldTitle = GetKeyName(KeyList, dataDto.KeyName);
                //下拉框
                item.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                item.SearchItem.CtrlInfo.ID = rd.Next(1, 100);
                item.SearchItem.CtrlInfo.ShowRefButton = false;
                item.SearchItem.CtrlInfo.ShowComboButton = true;
                item.SearchItem.CtrlInfo.AllowAdd = false;
                item.SearchItem.CtrlInfo.AllowEdit = false;
                item.SearchItem.CtrlInfo.CanSQL = true;
                item.SearchItem.CtrlInfo.ShowComboButton = true;
                item.SearchItem.CtrlInfo.ShowRefButton = false;
                item.SearchItem.CtrlInfo.RefWhere = string.Empty;
                item.SearchItem.CtrlInfo.DropDownStyle = "dropdownlist";
                item.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                item.SearchItem.CtrlInfo.ValueType = "Name";
                item.SearchItem.CtrlInfo.EnumName = string.Empty;
                item.OrderNum = fromI;
                item.ID = (100 + fromI).ToString();
                item.SearchItem.CtrlInfo.ControlType = ControlType.Combo;
            }
            plan.SearchPlanItems.Add(item);
            fromI++;
        }

        // Binding here creates the FilterControls that the pre-render handler later looks up by
        // FieldName.
        searchctrl.SearchPlan = plan;
        searchctrl.DataBind();
    }

    /// <summary>
    /// Ajax获取月份方法
    /// </summary>
    /// <param name="year"></param>
    /// <returns></returns>
    [AjaxMethod]
    public IList<PeriodDTO> GetPeriodList(string year)
    {
        // Repeats the enable-period calculation from InitSearchCtrl and refreshes startPeriod
        // first, so the result does not depend on InitForm having run in this instance.
        string enabledateStr = periodService.GetEnableYearAndPeriod();
        string[] enabledate = enabledateStr.Split('.');
        int EnableDateYear = -1;
        int EnableDatePeriod = -1;
        GetAccountYear();
        if (enabledate.Length > 1)
        {
            EnableDateYear = Convert.ToInt32(enabledate[0]);
            EnableDatePeriod = Convert.ToInt32(enabledate[1]);
        }
        if (EnableDateYear <= startPeriod.CurrentYear)
        {
            EnableDateYear = startPeriod.CurrentYear;
            EnableDatePeriod = startPeriod.CurrentPeriod;
        }
        List<PeriodDTO> PeriodDTOs = new List<PeriodDTO>();
        // Convert.ToInt32 throws on a non-numeric year string, and the exception goes back to the
        // Ajax caller.
        IList<PeriodDTO> periodDTOs = periodService.GetPeriodOnlyList(Convert.ToInt32(year));
        // Only the (adjusted) enable year is trimmed to periods from the enable period onward; any
        // other year returns the service's full list. With enable 2021.4, year "2021" yields
        // periods 4 and later, while "2022" yields all periods.
        if (year == EnableDateYear.ToString() || EnableDateYear == -1)
        {
            foreach (PeriodDTO dr in periodDTOs)
            {
                if (dr.CurrentPeriod >= EnableDatePeriod)
                {
                    PeriodDTOs.Add(dr);
                }
            }
            return PeriodDTOs;
        }
        else
        {
            return periodDTOs;
        }

    }

    /// <summary>
    /// 新控件
    /// </summary>
    private void GetKeyWords()
    {
        int keyNums = 0;
        int keyIdNums = -1;
        StringBuilder keysQueryText = new StringBuilder();
        StringBuilder keysText = new StringBuilder();
        // The keys array has five fixed slots ahead of the keywords, so with two keywords it has
        // length 7 and they fill keys[5] and keys[6], while keysQuery has length 2 and holds them
        // at 0 and 1.
        keyNums = Datalist.Count + 5;
        keyIdNums = 5;

        keysText.Append("var keys = new Array(" + keyNums + ");").Append("\r\n");
        keysText.Append("keys[0] = \"reportName\";").Append("\r\n");
        keysText.Append("keys[1] = \"createDate\";").Append("\r\n");
        keysText.Append("keys[2] = \"createToDate\";").Append("\r\n");
        keysText.Append("keys[3] = \"createor\";").Append("\r\n");
        keysText.Append("keys[4] = \"ReportFlag\";").Append("\r\n");

        keysQueryText.Append("var keysQuery = new Array(" + Datalist.Count + ");").Append("\r\n");
        int sumIds = 0;
        foreach (ReportKeyWordsDataDTO item in Datalist)
        {
            keysText.Append("keys[" + keyIdNums + "] = \"" + item.KeyName + "\";").Append("\r\n");
            keysQueryText.Append("keysQuery[" + sumIds + "] = \"" + item.KeyName + "\";").Append("\r\n");
            keyIdNums++;
            sumIds++;
        }
        // With no keywords the search control is hidden and a hint row is shown instead; an
        // existing KeyWordsTable value is left unchanged.
        if (Datalist.Count < 1)
        {
            if (KeyWordsTable.Length < 1)
            {
                KeyWordsTable = "<tr><td class=\"alert\" height=\"60\"  style=\"margin-top: 10px; padding-left:20px;font-size:12px;\">" +
                                "  还没设置查询条件<br><br> &nbsp;&nbsp;&nbsp;&nbsp;1.你可以在T-UFO报表中心设置查询条件<br><br> &nbsp;&nbsp;&nbsp;&nbsp;2.可以不设置查询条件，直接进入报表<br><br></td></tr>";
            }
            searchctrl.Visible = false;
        }
        keyStr = keysQueryText.ToString();
        findkeyStr = keysText.ToString();
    }

    /// <summary>
    /// Returns the display text of the first keyword whose name matches after lower-casing and
    /// trimming both sides, or an empty string when none matches.
    /// </summary>
    private string GetKeyName(List<ReportKeyWordsDTO> list, string keyName)
    {
        foreach (ReportKeyWordsDTO item in list)
        {
            if (item.KeyName.ToLower().Trim() == keyName.ToLower().Trim())
            {
                return item.KeyText;
            }
        }
        return string.Empty;
    }
    protected void btnBack_Click(object sender, EventArgs e)
    {
        // The redirect target is taken from the "returnUrl" query value and followed only when
        // IsLocalUrl accepts it; otherwise the click does nothing.
        string returnUrl = Server.UrlDecode(HttpGetter.GetString("returnUrl"));
        if (!IsLocalUrl(returnUrl))
        {
            return;
        }
        Response.Redirect(returnUrl);
    }

    private bool IsLocalUrl(string url)
    {
        // An absolute URL passes only with an http or https scheme and the same host and port as
        // the current request. Anything else is checked as a relative path below.
        if (url == null)
        {
            return false;
        }
        string trimmed = url.Trim();
        Uri absolute;
        if (Uri.TryCreate(trimmed, UriKind.Absolute, out absolute))
        {
            return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                && string.Equals(absolute.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
        }
        // Relative paths starting with "//", "/\" or "\" are refused, and a colon is allowed only
        // after the first '/', '?' or '#'. So "Default.aspx?t=a:b" passes while "javascript:x"
        // fails, because it has a colon and none of those characters.
        return !trimmed.StartsWith("//") && !trimmed.StartsWith("/\\") && !trimmed.StartsWith("\\")
            && trimmed.IndexOf(':') < 0 || trimmed.IndexOf(':') > trimmed.IndexOfAny(new char[] { '/', '?', '#' }) && trimmed.IndexOfAny(new char[] { '/', '?', '#' }) >= 0
            && !trimmed.StartsWith("//") && !trimmed.StartsWith("/\\") && !trimmed.StartsWith("\\");
    }
    /// <summary>
    /// 检查是否有重名，并且返回不是重名的Id
    /// </summary>
    /// <param name="idstring"></param>
    /// <param name="paras"></param>
    /// <returns></returns>
    [AjaxMethod]
    public string CheckExists(string idstring, string paras)
    {
        // Each ID is checked on its own. Templates with a duplicate report add their names to
        // names; the others go to idsNew. With IDs "1,2" where only 1 has a duplicate named "A",
        // the result is {result:true,names:"A",idsNew:"2"}.
        string[] arrId = idstring.Split(',');
        paras = Server.UrlDecode(paras);
        string namesString = string.Empty, idsNew = string.Empty;
        foreach (string id in arrId)
        {
            string name = HasSameReport(id, paras);
            if (name != string.Empty)
            {
                if (namesString != string.Empty)
                {
                    namesString += ",";
                }
                namesString += name;
            }
            else
            {
                if (idsNew != string.Empty)
                {
                    idsNew += ",";
                }
                idsNew += id.ToString();
            }
        }
        // The reply is built as a script object literal string with unquoted keys rather than
        // serialized through a library.
        string retValue = "{result:" + (namesString != string.Empty ? "true" : "false") + ",";
        retValue += "names:\"" + namesString + "\"," + "idsNew:\"" + idsNew + "\"";
        retValue += "}";
        return retValue;
    }

    [AjaxMethod]
    public void RegisterTask()
    {
        IMutex mutex = ServiceFactory.getService() as IMutex;
        // Registers the report-data function under the mutex code "FIR20"; UnRegisterTask must use
        // the same URL and code to release it.
        mutex.RegisterFunction("TUFO/FormReport/Default.aspx?OperatorType=ReportData&SubSysId=FIR", "FIR20");
    }

    /// <summary>
    /// 注销互斥信息
    /// </summary>
    [AjaxMethod]
    public void UnRegisterTask()
    {
        IMutex mutex = ServiceFactory.getService() as IMutex;
        // Releases the entry added by RegisterTask, using the same URL and code.
        mutex.LogoutFunction("TUFO/FormReport/Default.aspx?OperatorType=ReportData&SubSysId=FIR", "FIR20");
    }

    public string HasSameReport(string templateId,string paras)
    {
        List<ReportKeyWordsDataDTO> keylist = keyWordsService.GetTemplateKeyWords(templateId);
        string tempName = string.Empty;

        List<ReportKeyWordsDataDTO> formqueryValue = new List<ReportKeyWordsDataDTO>(); //领单后 界面控件的值 获取关键字列表
        // formqueryValue is filled by SetKeyList for this template and serves as the source of
        // keyword entries that the passed parameters then fill in.
        SetKeyList(formqueryValue, templateId);

        List<ReportKeyWordsDataDTO> formqueryParas = new List<ReportKeyWordsDataDTO>(); //平台传来的参数 获取关键字列表
        string[] strParas = null;
        if (paras != string.Empty)
        {
            // paras is read as "Name=value" pairs joined by '&', such as
            // "KeyYear=2021&KeyMonth=3". A keyword takes the value of the last pair that starts
            // with its exact name plus "=", compared case-sensitively. Keywords with no pair are
            // left out, and KeyProof is always skipped.
            strParas = paras.Split('&');
            foreach (var keyWord in formqueryValue)
            {
                
                if (string.Compare(keyWord.KeyName, "KeyProof", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    bool key = false; //包含包含平台查询条件，则添加入formqueryParas
                    foreach (string s in strParas)
                    {
                        if (s.IndexOf(keyWord.KeyName + "=") == 0)
                        {
                            key = true;
                            keyWord.KeyValue = s.Substring((keyWord.KeyName + "=").Length); //获取平台的关键字信息，为查询重名做准备
                        }
                    }
                    if (key)
                    {
                        formqueryParas.Add(keyWord);
                    }
                }
            }
        }
        else
        {
            // Without parameters, the comparison list is filled directly by SetKeyList.
            SetKeyList(formqueryParas, templateId);
        }
        // A template with no keyword associations has its comparison list rebuilt by SetKeyList,
        // replacing any values gathered from paras.
        if (keylist.Count == 0) //表示关键字关联没有数据，添加空值
        {
            formqueryParas = new List<ReportKeyWordsDataDTO>();
            SetKeyList(formqueryParas, templateId);
        }
        // The template's stored name is returned only when the report service finds a matching
        // report; otherwise the result stays empty, which CheckExists treats as no duplicate.
        if (_IReportInterface.HasSameReport(templateId, formqueryParas))
        {
            ReportTemplateBasicDTO rp = _ITemplateInterface.GetTemplateBasicByID(templateId);
            tempName = rp.Name;
        }
        return tempName;
    }
}
