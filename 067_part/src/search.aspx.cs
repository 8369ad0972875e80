/*
 * Builds the entry page for searching report templates and their keyword filters. Page_Load reads
 * the templateId, templateName and mode query values, and on the first request runs InitForm.
 * InitForm resolves which templates apply, merges their keywords into Datalist, and builds two
 * search plans from that list: one for searchctrl and one for searchctr2, which adds fixed
 * template fields. It also writes the keys script arrays and reads the account start period.
 * Keyword controls are filled with years, periods, accounts and companies only when each control
 * pre-renders. GetPeriodList is exposed through AjaxPro so client script can reload the period
 * list for a chosen year.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Profile;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Print.Utils;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.SearchControl;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.WebControls;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.DTO.MultiCompany;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.SM.Interface.MultiCompany;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.UIP;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;

/// <summary>
///报表总入口
///</summary>
[AjaxPro.AjaxNamespace("ReportPage")]
public class FormReport_search : FormReportControlerBase
{
    /// <summary>
    /// InitPageForm changes the tab strip FormRptTab and the page host RadMultiPage1 in pairs and
    /// sets both to the same index, so the visible tab and the shown page view stay matched.
    /// </summary>
    protected Tab Tab1;
    protected Tab Tab2;
    protected TabStrip FormRptTab;
    /// <summary>
    /// searchctrl gets a plan built only from the template keywords. searchctr2 gets fixed
    /// template-query fields plus the same keywords. InitSearchCtrl tells the two apart by the
    /// control ID "searchctr2".
    /// </summary>
    protected SimpleSearchControl searchctrl;
    protected PageView PageView1;
    protected SimpleSearchControl searchctr2;
    protected PageView PageView2;
    protected MultiPage RadMultiPage1;
    protected System.Web.UI.WebControls.Button btnBack;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Each service is resolved once, when the page is constructed, by casting the factory result
    /// with "as". A service that does not implement the interface leaves the field null.
    /// </summary>
    protected IPeriodService periodService = ServiceFactory.getService() as IPeriodService;
    protected IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
    protected IAccount _IAccount = ServiceFactory.getService() as IAccount;

    protected DefaultProfile Profile
    {
        get
        {
            return base.Context.Profile as DefaultProfile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return base.Context.ApplicationInstance;
        }

    }

    protected IFunctionEnable functionEnableService = ServiceFactory.getService() as IFunctionEnable;
    protected IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
    IAccountOptionService accOptionService = ServiceFactory.getService() as IAccountOptionService;

    /// <summary>
    /// Replaced by GetAccountYear during InitForm and again inside GetPeriodList. Its CurrentYear
    /// and CurrentPeriod set the lower bound for the year and month choices.
    /// </summary>
    protected PeriodDTO startPeriod = new PeriodDTO();

    /// <summary>
    /// Taken from the query string. It may be one template GUID, a report type GUID, a
    /// comma-separated list of IDs, or empty. InitPageForm and IsTemplateClassNode each classify
    /// it.
    /// </summary>
    protected string templateId = string.Empty;

    /// <summary>
    /// Stays empty unless GetKeyWords finds no keywords. In that case it holds a prepared HTML
    /// table row with a notice.
    /// </summary>
    protected string KeyWordsTable = string.Empty;

    protected string pageTitle = string.Empty;

    /// <summary>
    /// KeyList holds every keyword definition and is used only to look up display titles. Datalist
    /// holds the keywords of the selected template or templates, and its order drives every search
    /// plan and script array built later.
    /// </summary>
    List<ReportKeyWordsDTO> KeyList = new List<ReportKeyWordsDTO>();

    List<ReportKeyWordsDataDTO> Datalist = new List<ReportKeyWordsDataDTO>();

    /// <summary>
    /// Both strings are JavaScript array declarations produced by GetKeyWords. keyStr lists only
    /// the template keywords. findkeyStr lists the seven fixed query fields followed by the
    /// keywords.
    /// </summary>
    protected string keyStr = string.Empty;

    protected string findkeyStr = string.Empty;

    /// <summary>
    /// Lower-cased from the query string. When it is absent it becomes "find" and mode is forced to
    /// 1.
    /// </summary>
    protected string pageFlag = string.Empty;

    protected string typeName = string.Empty;

    protected string source = string.Empty;

    protected string windowbaseJsPath = string.Empty;

    protected string billOneHelperJsPath = string.Empty;

    protected string billOneJsPath = string.Empty;

    /// <summary>
    /// mode comes from the query string and defaults to 0. Mode 2 shows the back button and selects
    /// the first tab. isMoreIds is true when templateId contains a comma.
    /// </summary>
    protected string onload = string.Empty;
    protected int mode = 0;
    protected bool isMoreIds = false;

    /// <summary>
    /// Runs on every request. InitForm, which builds both search plans and attaches the pre-render
    /// handlers, runs only on the first, non-postback request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        InitRelyJs();
        // The template name from the query is HTML-encoded here. InitPageForm replaces it with the
        // encoded stored name when templateId resolves to a template.
        typeName = this.Server.HtmlEncode(HttpGetter.GetString("templateName"));       
        mode = HttpGetter.GetInt("mode", 0);      

        templateId = HttpGetter.GetString("templateId");
        // For example, "id1,id2" gives true and "id1" gives false. A true value sends InitPageForm
        // down the branch that merges keywords across several templates.
        isMoreIds = templateId.IndexOf(",") == -1 ? false : true;

        // Registers this page type with AjaxPro on every request, so the GetPeriodList method
        // marked with AjaxMethod can be called from client script.
        AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(typeof(FormReport_search));
        if (!this.Page.IsPostBack)
        {
            InitForm();
        }
    }

    /// <summary>
    /// Picks script paths based on the browser check. In the TUFOPrintHelper.IsTplusBrowser branch
    /// only windowbaseJsPath is set, so the other three paths stay empty strings.
    /// </summary>
    private void InitRelyJs()
    {
        if (TUFOPrintHelper.IsTplusBrowser())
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

    /// <summary>
    /// The order of steps matters. InitPageForm fills Datalist and KeyList, which GetKeyWords and
    /// both InitSearchControl methods read. The pre-render handlers registered afterwards use
    /// startPeriod, which GetAccountYear sets before those handlers fire.
    /// </summary>
    protected override void InitForm()
    {
        Tab2.Text = GetResourceName("FPTool0004");
        Tab1.Text = GetResourceName("FPTool0011");

        // Decides which templates apply, loads and sorts their keywords, and sets which tabs are
        // visible and selected.
        InitPageForm();

        GetKeyWords();

        InitSearchControl1();

        InitSearchControl2();

        // The controls' values are filled during pre-render, after DataBind has created the filter
        // controls, because InitSearchCtrl looks them up by field name in FilterControls.
        searchctrl.PreRenderFilterControl += new EventHandler(searchctrl_PreRenderFilterControl);
        searchctr2.PreRenderFilterControl += new EventHandler(searchctrl_PreRenderFilterControl2);

        GetAccountYear();

        btnBack.Attributes.Add("onmouseover", "this.className='btn_hover'");
        btnBack.Attributes.Add("onMouseOut", "this.className='btn_normal'");
        btnBack.Attributes.Add("onmousedown", "this.className='btn_normal'");
        btnBack.Text = GetResourceName("FPCommon21");

        // The back button is visible only in mode 2, and its click handler redirects to returnUrl.
        if (mode != 2)
        {
            btnBack.Visible = false;
        }
    }

    /// <summary>
    /// Classifies templateId and gathers keywords. A non-empty GUID that resolves to a named
    /// template means a single template. A GUID that does not resolve, or an empty ID, is treated
    /// as a type, and its templates are collected. A non-GUID value, such as a comma list, stays
    /// marked as a template ID and is split directly.
    /// </summary>
    private void InitPageForm()
    {
        bool isTemplateId = true;
        // Only a single GUID is looked up here. A comma-separated list fails this check and keeps
        // isTemplateId true.
        if (PageCommon.IsGuidValidate(templateId))
        {
            ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;
            ReportTemplateBasicDTO templateBasicDTO = service.GetTemplateBasicByID(templateId);
            // A GUID that finds no template, or finds one with an empty name, marks the ID as not
            // a template (isTemplateId false).
            if (templateBasicDTO != null && templateBasicDTO.Name.Length > 0)
            {
                typeName = this.Server.HtmlEncode(templateBasicDTO.Name);
            }
            else
            {
                isTemplateId = false;
            }
        }
        else if (templateId == string.Empty)
        { 
            // An empty ID is treated as a type request. GetTemplateIdsByTypeId then takes its
            // branch for an empty type ID.
            isTemplateId = false;
        }

        // Starts as the raw ID. In the type case it is replaced by the comma list returned from
        // GetTemplateIdsByTypeId.
        string queryTemplateId = templateId;

        // All keyword definitions are loaded regardless of the template, because GetKeyName needs
        // them to turn a KeyName into a field title.
        KeyList = keyWordsService.GetAllKeyWords();

        // The direct single-template path: no comma, a resolved template, and a non-empty ID.
        if (!isMoreIds && isTemplateId != false && templateId.Length > 0)
        {
            Datalist = keyWordsService.GetTemplateKeyWords(queryTemplateId);
        }
        else
        {
            if (!isTemplateId)
            {
                // Turns a type GUID, or an empty ID, into a list of template IDs separated and
                // terminated by commas, such as "t1,t2,".
                queryTemplateId = GetTemplateIdsByTypeId(templateId);     
            }

            // A trailing comma yields an empty last entry, and an empty queryTemplateId yields a
            // single empty entry. Both fail the GUID check below and are skipped.
            var queryTemplateIdArray = queryTemplateId.Split(',');
            for (int i = 0; i < queryTemplateIdArray.Length; i++)
            {
                // Entries that are not valid GUIDs are ignored and add no keywords.
                if (PageCommon.IsGuidValidate(queryTemplateIdArray[i]))
                {
                    // Only the entry at index 0 replaces Datalist. If that entry is not a GUID,
                    // Datalist keeps its empty initial list and later entries are merged into it.
                    if (i == 0)
                    {
                        Datalist = keyWordsService.GetTemplateKeyWords(queryTemplateIdArray[i]);
                    }
                    else
                    {
                        // Merges keywords from each later template. A keyword is added only when
                        // no keyword already in Datalist has the same KeyName, compared
                        // case-insensitively. For example, "KeyYear" from the first template keeps
                        // "keyyear" from the second out, and the first template's entry and SortId
                        // win.
                        List<ReportKeyWordsDataDTO> dataList = keyWordsService.GetTemplateKeyWords(queryTemplateIdArray[i]);
                        foreach (var newKeyWordsData in dataList)
                        {
                            bool isAdd = true;
                            foreach (var keyWordsData in Datalist)
                            {
                                if (keyWordsData.KeyName.Equals(newKeyWordsData.KeyName, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    isAdd = false;
                                    break;
                                }
                            }
                            if (isAdd)
                            {
                                Datalist.Add(newKeyWordsData);
                            }
                        }
                    }
                }
            }
        }


        // Both lists are sorted through the Reverser comparer, KeyList on ID and Datalist on
        // SortId, both ascending. After this, the Datalist order sets the order of search items
        // and of the keys arrays.
        Reverser<ReportKeyWordsDTO> reverse = new Reverser<ReportKeyWordsDTO>(new ReportKeyWordsDTO(), "ID", ReverserInfo.Direction.ASC);
        KeyList.Sort(reverse);

        Reverser<ReportKeyWordsDataDTO> reverseData = new Reverser<ReportKeyWordsDataDTO>(new ReportKeyWordsDataDTO(), "SortId", ReverserInfo.Direction.ASC);
        Datalist.Sort(reverseData);

        // The tab click attributes call client-side functions, so switching tabs is handled in the
        // browser.
        Tab1.Attributes.Add("onclick", "HandleTab1Click()");
        Tab2.Attributes.Add("onclick", "HandleTab2Click()");

        // An empty pageFlag falls back to "find" and forces mode 1. That overrides a mode taken
        // from the query and selects the second tab below.
        pageFlag = HttpGetter.GetString("pageFlag").ToLower();
        if (pageFlag.Length < 1)
        {
            pageFlag = "find";
            mode = 1;
        }

        // source is compared case-insensitively. "design" hides Tab2 and returns at once, which
        // skips tab selection and the type check for Tab1. "menu" forces the second tab whatever
        // the mode.
        source = HttpGetter.GetString("source");

        pageTitle = GetResourceName("FPtitle028");

        // In design mode the early return leaves the tab strip and page host on their default
        // selection.
        if (source.ToLower() == "design")
        {
            Tab2.Visible = false;
            return;
        }
        else
            if (mode == 0 || mode == 2)
            {
                // Modes 0 and 2 open the first page. Any other mode, including 1 set by a missing
                // pageFlag, opens the second.
                FormRptTab.SelectedIndex = 0;
                RadMultiPage1.SelectedIndex = 0;
            }
            else
            {
                FormRptTab.SelectedIndex = 1;
                RadMultiPage1.SelectedIndex = 1;
            }

        if (source.Equals("menu", StringComparison.CurrentCultureIgnoreCase))
        {
            FormRptTab.SelectedIndex = 1;
            RadMultiPage1.SelectedIndex = 1;
        }
        // When templateId names a report type, or is empty, there is no single template to fill
        // keywords for, so Tab1 is hidden.
        if (IsTemplateClassNode(templateId))
        {
            Tab1.Visible = false;
        }

    }

    /// <summary>
    /// Returns true for an empty ID, false for a comma list, and true for a single GUID only when
    /// the report type service returns a type with a non-empty TypeID. Any other single value
    /// returns false.
    /// </summary>
    private bool IsTemplateClassNode(string templateId)
    {
        bool isClassNode = false;
        if (string.IsNullOrEmpty(templateId))
        {
            isClassNode = true;
        }
        else if (templateId.Split(',').Length > 1)
        {
            isClassNode = false;
        }
        else if (PageCommon.IsGuidValidate(templateId))
        {
            IReportType service = ServiceFactory.getService() as IReportType;
            ReportTypeDTO type = service.GetReportTypeByID(templateId);
            if ((type != null) && (!string.IsNullOrEmpty(type.TypeID)))
            {
                isClassNode = true;
            }
        }
        return isClassNode;
    }

    /// <summary>
    /// Gathers two levels under parentID: its direct children, followed by each child's children.
    /// Deeper descendants are not included. The returned list holds the children first, then the
    /// grandchildren in the order their parents were visited.
    /// </summary>
    private List<ReportTypeDTO> GetReportTypeDTOListByParentID(string parentID)
    {
        IReportType service = ServiceFactory.getService() as IReportType;
        List<ReportTypeDTO> queryScopeList = service.GetReportTypeByParentID(parentID);
        List<ReportTypeDTO> querySecondScopeList = new List<ReportTypeDTO>();
        foreach (var reportType in queryScopeList)
        {
            List<ReportTypeDTO> typeList = service.GetReportTypeByParentID(reportType.TypeID);
            if (typeList != null && typeList.Count != 0)
            {
                querySecondScopeList.AddRange(typeList);
            }
        }
        queryScopeList.AddRange(querySecondScopeList);
        return queryScopeList;
    }

    /// <summary>
    /// Builds a comma-terminated string of template IDs, such as "a,b,", for the types selected by
    /// typeId. An empty typeId selects every report type. Otherwise the selection is typeId's
    /// children, grandchildren and the type itself. Types with no TypeID are skipped, and the
    /// result is empty when no templates are found.
    /// </summary>
    private string GetTemplateIdsByTypeId(string typeId)
    {
        string templateIds = string.Empty;
        string allTypeIds = string.Empty;
        List<ReportTypeDTO> selectTypeList = null;
        IReportType service = ServiceFactory.getService() as IReportType;
        ITemplateInterface templateInterface = ServiceFactory.getService() as ITemplateInterface;
        if (string.IsNullOrEmpty(typeId))
        {
            selectTypeList = service.GetAllReportType();
            foreach (var typeDTO in selectTypeList)
            {
                if (!string.IsNullOrEmpty(typeDTO.TypeID))
                {
                    allTypeIds += typeDTO.TypeID + ",";
                }
            }
            allTypeIds = templateId.TrimEnd(',');
        }
        else
        {
            // The list is extended with the type itself after its descendants. GetReportTypeByID
            // may return null, and that null entry is filtered out in the loop below.
            selectTypeList=GetReportTypeDTOListByParentID(typeId);
            ReportTypeDTO reportType = service.GetReportTypeByID(typeId);
            selectTypeList.Add(reportType);
        }

        // selectTypeList is non-null on both branches unless the report type service returns null.
        if (selectTypeList != null)
        {
            string[] typeIdArray = allTypeIds.Split(',');
            foreach (var typeDTO in selectTypeList)
            {
                if (typeDTO != null && !string.IsNullOrEmpty(typeDTO.TypeID))
                {
                    // SubSysId is converted to ReportSubSysDTO with Enum.Parse, which throws an
                    // ArgumentException when the text names no member. Templates are then listed
                    // per subsystem and type.
                    IList<ReportTemplateBasicDTO> templateList = templateInterface.GetTemplateBasicByTypeID((ReportSubSysDTO)Enum.Parse(typeof(ReportSubSysDTO), typeDTO.SubSysId), typeDTO.TypeID.ToString());
                    foreach (var templateDTO in templateList)
                    {
                        if (templateDTO != null)
                        {
                            // Each ID is written with a trailing comma. InitPageForm's split later
                            // skips the resulting empty last entry.
                            templateIds += templateDTO.TemplateID + ",";
                        }
                    }
                }
            }
        }
        return templateIds;
    }

    /// <summary>
    /// Copies the account's current year and period into startPeriod. InitSearchCtrl and
    /// GetPeriodList both compare against it.
    /// </summary>
    private void GetAccountYear()
    {
        startPeriod = PageCommon.GetAccountYear();
    }

    /// <summary>
    /// Fills the keyword controls of the first search control. The "create" type argument is passed
    /// along but is not used inside InitSearchCtrl.
    /// </summary>
    void searchctrl_PreRenderFilterControl(object sender, EventArgs e)
    {

        InitSearchCtrl(this.searchctrl, "create");

    }

    /// <summary>
    /// Fills the keywords of the second search control, then its fixed template, creator and
    /// ReportFlag fields.
    /// </summary>
    void searchctrl_PreRenderFilterControl2(object sender, EventArgs e)
    {

        InitSearchCtrl(this.searchctr2, "query");
        InitSearchControl2FirmInfo();
    }

    /// <summary>
    /// Fills each keyword's filter control, looked up by KeyName in FilterControls, based on the
    /// lower-cased KeyName. Proof, year, month, department name, account and account type are
    /// handled. Any other keyword is left as DataBind created it. When Datalist is empty, nothing
    /// is filled.
    /// </summary>
    private void InitSearchCtrl(SimpleSearchControl searchControl, string type)
    {
        UFTable ret = new UFTable();
        RefComboBox yearCmb = new RefComboBox();

        // The enable value is read as "year.period". For example, "2023.4" gives enableYear 2023
        // and enablePeriods 4. Without a dot, both stay -1.
        string enablePeriod = periodService.GetEnableYearAndPeriod();
        string[] emptyPeriod = enablePeriod.Split('.');
        int enableYear = -1;
        int enablePeriods = -1;
        if (emptyPeriod.Length > 1)
        {
            enableYear = Convert.ToInt32(emptyPeriod[0]);
            enablePeriods = Convert.ToInt32(emptyPeriod[1]);
        }
        // enableYear ends as the later of the parsed year and startPeriod.CurrentYear. Both
        // branches set enablePeriods to startPeriod.CurrentPeriod, so the parsed period is never
        // used past this point.
        if (enableYear <= startPeriod.CurrentYear)
        {
            enableYear = startPeriod.CurrentYear;
            enablePeriods = startPeriod.CurrentPeriod;
        }
        else
        {
            enablePeriods = startPeriod.CurrentPeriod;
        }
        // Read once and used only by the proof keyword. A Value of "1" checks the proof box.
        AccInformationDTO accInfoDTO = accOptionService.GetAccountInfo("", "ContainsWithoutAccount");

        if (Datalist.Count > 0)
        {
            foreach (var data in Datalist)
            {
                switch (data.KeyName.ToLower())
                {
                    #region proof
                    case "keyproof":
                        System.Web.UI.WebControls.CheckBox proofCheck = searchControl.FilterControls[data.KeyName].SearcherControl1 as System.Web.UI.WebControls.CheckBox;
                        proofCheck.Checked = false;
                        if (accInfoDTO.Value == "1")
                        {
                            proofCheck.Checked = true;
                        }
                        break;
                    #endregion
                    #region year
                    // The year combo lists years from GetYears whose first column is at least
                    // startPeriod.CurrentYear. Its default text is the later of the login-date
                    // year and enableYear.
                    case "keyyear":
                        {
                            ret = periodService.GetYears();
                            yearCmb = searchControl.FilterControls[data.KeyName].SearcherControl1 as RefComboBox;
                            // The second search control gets a differently named client click
                            // handler, so each control's year choice refreshes its own month list.
                            if (searchControl.ID.ToLower() == "searchctr2")
                            {
                                yearCmb.OnComboClick = "onYearComboClickHandler2";
                            }
                            else
                            {
                                yearCmb.OnComboClick = "onYearComboClickHandler";
                            }
                            // The list is built only when the combo has no items yet. This keeps
                            // items that are already present on a later pre-render from being
                            // rebuilt.
                            if (yearCmb != null && ret != null && ret.DataTable != null && (yearCmb.EnumItems == null || yearCmb.EnumItems.Count == 0))
                            {
                                yearCmb.ShowRefButton = false;
                                yearCmb.ShowComboButton = true;

                                IList<EnumItem> items = new List<EnumItem>();
                                EnumItem item = new EnumItem();
                                int enumId = 1;
                                foreach (DataRow rowitem in ret.DataTable.Rows)
                                {
                                    if (startPeriod.CurrentYear <= Convert.ToInt32(rowitem[0]))
                                    {
                                        item = new EnumItem();
                                        item.EnumId = enumId.ToString();
                                        item.Code = rowitem[0].ToString();
                                        item.Name = rowitem[0].ToString();
                                        item.Id = (++enumId).ToString();
                                        items.Add(item);
                                        enumId = enumId + 1;
                                    }
                                }
                                yearCmb.EnumItems = items;
                                yearCmb.EnumName = data.KeyName;
                                yearCmb.AutoLoadData = false;
                                // For example, with login year 2022 and enableYear 2023, the text
                                // is "2023". With login year 2024, the text is "2024".
                                if (periodService.GetYear(CurrentUser.LoginDate) < enableYear)
                                {
                                    yearCmb.Text = enableYear.ToString();
                                }
                                else
                                {
                                    yearCmb.Text = periodService.GetYear(CurrentUser.LoginDate).ToString();
                                }
                            }
                        }
                        break;
                    #endregion
                    #region month
                    case "keymonth":
                        {
                            // The month list comes from periods of the user's accountant year, not
                            // of the year shown in the year combo.
                            List<PeriodDTO> monList = periodService.GetPeriodOnlyList(CurrentUser.AccountantYear) as List<PeriodDTO>;

                            ret = periodService.GetYears();
                            yearCmb = searchControl.FilterControls[data.KeyName].SearcherControl1 as RefComboBox;

                            if (yearCmb != null && ret != null && ret.DataTable != null && (yearCmb.EnumItems == null || yearCmb.EnumItems.Count == 0))
                            {
                                yearCmb.ShowRefButton = false;
                                yearCmb.ShowComboButton = true;
                                IList<EnumItem> items = new List<EnumItem>();
                                EnumItem item = new EnumItem();
                                int enumId = 1;
                                // When the accountant year is later than enableYear, every period
                                // is listed. Otherwise only periods at or after enablePeriods are
                                // listed. With enablePeriods 4, periods 1 to 3 are dropped.
                                foreach (PeriodDTO rowitem in monList)
                                {
                                    //不再不启用年中，存在启用年且年度大于当前年，不会存在启用年的情况，期间从前往后排序
                                    if (CurrentUser.AccountantYear > enableYear)
                                    {
                                        item = new EnumItem();
                                        item.EnumId = enumId.ToString();
                                        item.Code = rowitem.CurrentPeriod.ToString();
                                        item.Name = rowitem.CurrentPeriod.ToString();
                                        item.Id = (enumId).ToString();
                                        items.Add(item);
                                        enumId = enumId + 1;
                                    }
                                    else
                                    {
                                        if (rowitem.CurrentPeriod >= enablePeriods)
                                        {
                                            item = new EnumItem();
                                            item.EnumId = enumId.ToString();
                                            item.Code = rowitem.CurrentPeriod.ToString();
                                            item.Name = rowitem.CurrentPeriod.ToString();
                                            item.Id = (enumId).ToString();
                                            items.Add(item);
                                            enumId = enumId + 1;
                                        }
                                    }

                                }
                                // After the periods, four fixed entries are appended, one per
                                // quarter, and they continue the same enumId sequence. For
                                // example, twelve periods take IDs 1 to 12 and the quarters take
                                // 13 to 16.
                                for (int i = 1; i <= 4; i++)
                                {
                                    string group;
                                    switch (i)
                                    {
                                        case 1:
                                            group = "一季度";
                                            break;
                                        case 2:
                                            group = "二季度";
                                            break;
                                        case 3:
                                            group = "三季度";
                                            break;
                                        default:
                                            group = "四季度";
                                            break;
                                    }
                                    item = new EnumItem();
                                    item.EnumId = enumId.ToString();
                                    item.Code = group;
                                    item.Name = group;
                                    item.Id = (enumId).ToString();
                                    items.Add(item);
                                    enumId = enumId + 1;
                                }
                                yearCmb.EnumItems = items;
                                yearCmb.EnumName = data.KeyName;
                                yearCmb.AutoLoadData = false;
                                // Default month: the enable period when the login year is before
                                // enableYear. When the years are equal, it is the later of the
                                // enable period and the login period. Otherwise it is the login
                                // period.
                                if (periodService.GetYear(CurrentUser.LoginDate) < enableYear)
                                {
                                    yearCmb.Text = enablePeriods.ToString();
                                }
                                else if (periodService.GetYear(CurrentUser.LoginDate) == enableYear)
                                {
                                    if (enablePeriods < periodService.GetPeriod(CurrentUser.LoginDate))
                                    {
                                        yearCmb.Text = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
                                    }
                                    else
                                    {
                                        yearCmb.Text = enablePeriods.ToString();
                                    }
                                }
                                else
                                {
                                    yearCmb.Text = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
                                }
                            }
                        }
                        break;
                    #endregion
                    #region accountName
                    // Takes CompanyName from the first row of GetModifyAccount. The first search
                    // control shows it. The second search control clears the box so the text
                    // filter starts empty.
                    case "keydeptname":
                        {
                            string accountNameText = String.Empty;
                            UFTable dataTable;
                            dataTable = _IAccount.GetModifyAccount();
                            if (dataTable.DataTable != null && dataTable.DataTable.Rows.Count > 0)
                            {
                                accountNameText = dataTable.DataTable.Rows[0]["CompanyName"].ToString();
                                dataTable.Clear();
                            }

                            System.Web.UI.WebControls.TextBox accountTextBox = searchControl.FilterControls[data.KeyName].SearcherControl1 as System.Web.UI.WebControls.TextBox;
                            if (accountTextBox != null)
                            {
                                if (searchControl.ID.ToLower() == "searchctr2")
                                {
                                    accountTextBox.Text = string.Empty;
                                }
                                else
                                {
                                    accountTextBox.Text = accountNameText;
                                }
                            }
                        }
                        break;
                    #endregion
                    #region account
                    // Lists every existing account. Id comes from ID, Code from cAcc_Num, and the
                    // displayed name is the number zero-padded to six characters in brackets. For
                    // example, number "12" with name "Main" shows "[000012]Main".
                    case "keyaccount":
                        {
                            RefComboBox accountCmb = searchControl.FilterControls[data.KeyName].SearcherControl1 as RefComboBox;

                            if (accountCmb != null)
                            {
                                IAccount _IAccount = ServiceFactory.getService() as IAccount;

                                IList<EnumItem> items = new List<EnumItem>();
                                EnumItem item;
                                UFTable dataTable;
                                dataTable = _IAccount.GetExistAccount();
                                foreach (DataRow rowitem in dataTable.DataTable.Rows)
                                {
                                    item = new EnumItem();
                                    item.Id = rowitem["ID"].ToString();
                                    item.Code = rowitem["cAcc_Num"].ToString();
                                    item.Name = "[" + rowitem["cAcc_Num"].ToString().PadLeft(6, '0') + "]" + rowitem["cAcc_Name"].ToString();

                                    items.Add(item);
                                }
                                accountCmb.EnumItems = items;
                                accountCmb.EnumName = data.KeyName;
                                accountCmb.AutoLoadData = false;
                            }
                        }
                        break;
                    #endregion
                    #region department
                    // Lists the multi-company classes. The login card number is passed only for a
                    // single-server deployment, and an empty string is passed otherwise.
                    case "keyaccounttype":
                        {
                            RefComboBox accountCmb = searchControl.FilterControls[data.KeyName].SearcherControl1 as RefComboBox;

                            if (accountCmb != null)
                            {
                                IMultiCompanyClass localDivischeme = ServiceFactory.getService() as IMultiCompanyClass;
                                string loginCardNo = string.Empty;
                                if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.SingleServer)
                                {
                                    UserInfo loginInfo = TPContext.Current.User as UserInfo;
                                    loginCardNo = loginInfo.CardNo;
                                }
                                IList<EnumItem> items = new List<EnumItem>();
                                EnumItem item;
                                IList<MultiCompanyClassDTO> dicts = localDivischeme.GetAll(loginCardNo);
                                foreach (MultiCompanyClassDTO localDivision in dicts)
                                {
                                    item = new EnumItem();
                                    item.Id = localDivision.ID.ToString();
                                    item.Code = localDivision.Code;
                                    item.Name = localDivision.Name;
                                    items.Add(item);
                                }
                                accountCmb.EnumItems = items;
                                accountCmb.EnumName = data.KeyName;
                                accountCmb.AutoLoadData = false;
                            }
                        }
                        break;
                    #endregion
                    default:
                        break;
                }
            }
        }

    }

    //取得查询条件
    private void InitSearchControl1()
    {
        #region
        // Builds the keyword-only plan for searchctrl. Each keyword gets SearchItem and control ID
        // maxID, plan item ID 100+maxID and OrderNum maxID. For example, three keywords give plan
        // item IDs "101", "102" and "103".
        SearchPlanInfo searchPlanDTO = new SearchPlanInfo();
        searchPlanDTO.ID = 1001;
        searchPlanDTO.PlanName = "FormReportPlan";

        SearchInfo searchInfoDTO = new SearchInfo();
        searchInfoDTO.ID = "1";
        searchInfoDTO.Name = "FormReportSI";
        searchPlanDTO.SearchInfo = searchInfoDTO;
        int maxID = 1;
        SearchPlanItem searchPlanItemDTO;

        foreach (var data in Datalist)
        {
            searchPlanItemDTO = new SearchPlanItem();
            // keydeptname becomes a text box and keyproof a check box. Every other keyword becomes
            // a drop-down list combo whose items InitSearchCtrl fills later, when the control
            // pre-renders.
            if (data.KeyName.ToLower() == "keydeptname")
            {
                searchPlanItemDTO.SearchItem = new SearchItem();
                searchPlanItemDTO.SearchItem.ID = maxID;
                searchPlanItemDTO.ID = (100 + maxID).ToString();
                searchPlanItemDTO.SearchItem.IsSystem = false;
                searchPlanItemDTO.SearchItem.CanFilterSearch = true;
                // FieldName is the KeyName itself. InitSearchCtrl relies on that when it fetches
                // the control with FilterControls[data.KeyName].
                searchPlanItemDTO.SearchItem.FieldName = data.KeyName;
                // The title comes from KeyList. A keyword with no matching definition gets an
                // empty title.
                searchPlanItemDTO.SearchItem.FieldTitle = GetKeyName(KeyList, data.KeyName);
                searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                searchPlanItemDTO.SearchItem.CtrlInfo.ID = maxID;
                searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
                searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
                searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
                searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.TextBox;
                searchPlanItemDTO.OrderNum = maxID;
            }
            else if (data.KeyName.ToLower() == "keyproof")
            {
                searchPlanItemDTO.SearchItem = new SearchItem();
                searchPlanItemDTO.SearchItem.ID = maxID;
                searchPlanItemDTO.ID = (100 + maxID).ToString();
                searchPlanItemDTO.SearchItem.IsSystem = false;
                searchPlanItemDTO.SearchItem.CanFilterSearch = true;
                searchPlanItemDTO.SearchItem.FieldName = data.KeyName;
                searchPlanItemDTO.SearchItem.FieldTitle = GetKeyName(KeyList, data.KeyName);
                searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                searchPlanItemDTO.SearchItem.CtrlInfo.ID = maxID;
                searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
                searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
                searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
                searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.CheckBox;
                searchPlanItemDTO.OrderNum = maxID;
            }
            else
            {
                searchPlanItemDTO.SearchItem = new SearchItem();
                searchPlanItemDTO.SearchItem.ID = maxID;
                searchPlanItemDTO.ID = (100 + maxID).ToString();
                searchPlanItemDTO.SearchItem.IsSystem = false;
                searchPlanItemDTO.SearchItem.CanFilterSearch = true;
                searchPlanItemDTO.SearchItem.FieldName = data.KeyName;
                searchPlanItemDTO.SearchItem.FieldTitle = GetKeyName(KeyList, data.KeyName);
                searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                searchPlanItemDTO.SearchItem.CtrlInfo.ID = maxID;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
                searchPlanItemDTO.SearchItem.CtrlInfo.AllowAdd = false;
                searchPlanItemDTO.SearchItem.CtrlInfo.AllowEdit = false;
                searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
                searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
                searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = "dropdownlist";
                searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
                searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
                searchPlanItemDTO.OrderNum = maxID;
                searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.ComboBox;
            }
            searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);

            maxID++;
        }

        // DataBind creates the filter controls from the plan. The pre-render handler registered in
        // InitForm fills them afterwards.
        searchctrl.SearchPlan = searchPlanDTO;
        searchctrl.DataBind();
        #endregion
    }

    /// <summary>
    /// Prefills the fixed fields of searchctr2. When templateId resolves to a template whose name
    /// is longer than one character, both the type reference and the template reference are set.
    /// Otherwise, if templateId is itself a report type, the type reference alone is set.
    /// </summary>
    private void InitSearchControl2FirmInfo()
    {
        // These lookups use the field names defined in InitSearchControl2, so renaming a field
        // there requires the same change here.
        MultiRefTextBox multiRefClass = searchctr2.FilterControls["templateClass"].SearcherControl1 as MultiRefTextBox;
        MultiRefTextBox multiRef = searchctr2.FilterControls["templateName"].SearcherControl1 as MultiRefTextBox;

        if (!string.IsNullOrEmpty(templateId))
        {
            ITemplateInterface templateInterface = ServiceFactory.getService() as ITemplateInterface;
            IReportType typeInterface = ServiceFactory.getService() as IReportType;
            ReportTemplateBasicDTO templateBasicDTO = templateInterface.GetTemplateBasicByID(templateId);
            ReportTypeDTO type = typeInterface.GetReportTypeByID(templateId);
            if (templateBasicDTO != null && templateBasicDTO.Name.Length > 1)
            {
                // The type is looked up again through the template's TypeID. This overrides the
                // earlier lookup that treated templateId as a type ID.
                type = typeInterface.GetReportTypeByID(templateBasicDTO.TypeID);
                IList list = new List<ReportTypeDTO> { type };
                multiRefClass.Value = list;
                multiRefClass.TextBox.Text = type.TypeName;

                IList templatelist = new List<ReportTemplateBasicDTO> { templateBasicDTO };
                multiRef.Value = templatelist;
                multiRef.TextBox.Text = templateBasicDTO.Name;
            }
            else if ((type != null) && (type.TypeName.Length > 1) && (type.TypeID != "1"))
            {
                // A type match skips the type whose TypeID is "1" and types whose name is a single
                // character or shorter.
                IList list = new List<ReportTypeDTO> { type };
                multiRefClass.Value = list;
                multiRefClass.TextBox.Text = type.TypeName;
            }

        }

        // The creator combo takes its choices from a fixed query over user person names and starts
        // empty.
        TextComboBox createor = searchctr2.FilterControls["createor"].SearcherControl1 as TextComboBox;
        createor.RefSql = "Select PersonName from Eap_User where PersonName is not null";
        createor.Text = string.Empty;

        RefComboBox yearCmb = searchctr2.FilterControls["ReportFlag"].SearcherControl1 as RefComboBox;
        yearCmb.ShowRefButton = false;
        yearCmb.ShowComboButton = true;

        // ReportFlag gets three fixed items: a blank first entry with an empty Code, then two
        // labeled entries whose Codes are "5" and "2". The text is cleared at the end so no choice
        // is preselected.
        IList<EnumItem> items = new List<EnumItem>();
        EnumItem item = new EnumItem();
        item.EnumId = "1";
        item.Code = string.Empty;
        item.Name = string.Empty;
        item.Id = "1";
        items.Add(item);

        item = new EnumItem();
        item.EnumId = "2";
        item.Code = "5";
        item.Name = "是";
        item.Id = "2";
        items.Add(item);

        item = new EnumItem();
        item.EnumId = "3";
        item.Code = "2";
        item.Name = "否";
        item.Id = "3";
        items.Add(item);

        yearCmb.EnumItems = items;
        yearCmb.EnumName = "ReportFlag";
        yearCmb.AutoLoadData = false;
        yearCmb.Text = string.Empty;
    }

    /// <summary>
    /// Called from client script when a year is picked. For the enable year, it returns only
    /// periods at or after the enable period. For any other year, it returns the full list. For
    /// example, with the enable value "2023.4" and a start year of 2022, year "2023" returns
    /// periods 4 onward and "2024" returns all of them.
    /// </summary>
    [AjaxPro.AjaxMethod()]
    public IList<PeriodDTO> GetPeriodList(string year)
    {
        string enablePeriod = periodService.GetEnableYearAndPeriod();
        string[] emptyPeriod = enablePeriod.Split('.');
        int enableYear = -1;
        int enablePeriods = -1;
        if (emptyPeriod.Length > 1)
        {
            enableYear = Convert.ToInt32(emptyPeriod[0]);
            enablePeriods = Convert.ToInt32(emptyPeriod[1]);
        }
        // Refreshes startPeriod here instead of relying on state left by InitForm, since this
        // method runs in its own AjaxPro call.
        GetAccountYear();
        if (enableYear <= startPeriod.CurrentYear)
        {
            enableYear = startPeriod.CurrentYear;
            enablePeriods = startPeriod.CurrentPeriod;
        }
        List<PeriodDTO> selectPeriod = new List<PeriodDTO>();
        // Convert.ToInt32 throws on a year string that is not numeric.
        IList<PeriodDTO> period = periodService.GetPeriodOnlyList(Convert.ToInt32(year));
        if (year == enableYear.ToString() || enableYear == -1)
        {
            foreach (PeriodDTO p in period)
            {
                if (p.CurrentPeriod >= enablePeriods)
                {
                    selectPeriod.Add(p);
                }

            }
            return selectPeriod;
        }

        // Years other than the enable year get the service list unfiltered.
        return period;

    }

    /// <summary>
    /// Builds the plan for searchctr2. Five fixed template fields come first, then one item per
    /// keyword, and ReportFlag comes last. OrderNum follows searchControl2Id, so with two keywords
    /// the keywords take order 6 and 7 and ReportFlag takes 8.
    /// </summary>
    private void InitSearchControl2()
    {

        #region
        SearchPlanInfo searchPlanDTO = new SearchPlanInfo();
        searchPlanDTO.ID = 1002;
        searchPlanDTO.PlanName = "FormReportPlan";


        SearchInfo searchInfoDTO = new SearchInfo();
        searchInfoDTO.ID = "2";
        searchInfoDTO.Name = "FormReportSI";
        searchPlanDTO.SearchInfo = searchInfoDTO;


        #endregion

        SearchPlanItem searchPlanItemDTO = new SearchPlanItem();
        int searchControl2Id = 1;
        searchPlanItemDTO = new SearchPlanItem();
        searchPlanItemDTO.SearchItem = new SearchItem();
        searchPlanItemDTO.SearchItem.ID = "1001";
        searchPlanItemDTO.ID = "10001";
        searchPlanItemDTO.SearchItem.IsSystem = false;
        searchPlanItemDTO.SearchItem.CanFilterSearch = true;
        // The fixed FieldNames match keys[0] to keys[6] in GetKeyWords and the lookups in
        // InitSearchControl2FirmInfo, so these names must stay in step with both.
        searchPlanItemDTO.SearchItem.FieldName = "templateClass";
        searchPlanItemDTO.SearchItem.FieldTitle = GetResourceName("FPTitle002");
        searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
        searchPlanItemDTO.SearchItem.CtrlInfo.ID = "1002";
        searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
        searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
        searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.SimpleRefWithMultiSelect;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefDataSource = "ReportTypeDTO";
        searchPlanItemDTO.SearchItem.CtrlInfo.DtoName = "ReportTypeDTO";
        searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = "1=1";
        searchPlanItemDTO.OrderNum = searchControl2Id;
        searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);
        searchControl2Id++;

        searchPlanItemDTO = new SearchPlanItem();
        searchPlanItemDTO.SearchItem = new SearchItem();
        searchPlanItemDTO.SearchItem.ID = "1003";
        searchPlanItemDTO.ID = "10002";
        searchPlanItemDTO.SearchItem.IsSystem = false;
        searchPlanItemDTO.SearchItem.CanFilterSearch = true;
        searchPlanItemDTO.SearchItem.FieldName = "templateName";
        searchPlanItemDTO.SearchItem.FieldTitle = GetResourceName("FPTitle001");
        searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
        searchPlanItemDTO.SearchItem.CtrlInfo.ID = "1004";
        searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
        searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
        searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.SimpleRefWithMultiSelect;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefDataSource = "ReportTemplateBasicDTO";
        searchPlanItemDTO.SearchItem.CtrlInfo.DtoName = "ReportTemplateBasicDTO";
        searchPlanItemDTO.OrderNum = searchControl2Id;
        searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);
        searchControl2Id++;

        searchPlanItemDTO = new SearchPlanItem();
        searchPlanItemDTO.SearchItem = new SearchItem();
        searchPlanItemDTO.SearchItem.ID = "1005";
        searchPlanItemDTO.ID = "10003";
        searchPlanItemDTO.SearchItem.IsSystem = false;
        searchPlanItemDTO.SearchItem.CanFilterSearch = true;
        searchPlanItemDTO.SearchItem.FieldName = "reportName";
        searchPlanItemDTO.SearchItem.FieldTitle = GetResourceName("FPTitle008");
        searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
        searchPlanItemDTO.SearchItem.CtrlInfo.ID = "1006";
        searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
        searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
        searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.TextBox;
        searchPlanItemDTO.OrderNum = searchControl2Id;
        searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);
        searchControl2Id++;

        searchPlanItemDTO = new SearchPlanItem();
        searchPlanItemDTO.SearchItem = new SearchItem();
        searchPlanItemDTO.SearchItem.ID = "1007";
        searchPlanItemDTO.ID = "10004";
        searchPlanItemDTO.SearchItem.IsSystem = false;
        searchPlanItemDTO.SearchItem.CanFilterSearch = true;
        searchPlanItemDTO.SearchItem.FieldName = "createDate";
        searchPlanItemDTO.SearchItem.FieldTitle = GetResourceName("FPTitle043");
        // IsBetween gives the creation date a range. GetKeyWords lists its second bound separately
        // as createToDate.
        searchPlanItemDTO.SearchItem.IsBetween = true;
        searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
        searchPlanItemDTO.SearchItem.CtrlInfo.ID = "1008";
        searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
        searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
        searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.DateDropDown;
        searchPlanItemDTO.OrderNum = searchControl2Id;
        searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);
        searchControl2Id++;

        searchPlanItemDTO = new SearchPlanItem();
        searchPlanItemDTO.SearchItem = new SearchItem();
        searchPlanItemDTO.SearchItem.ID = "1009";
        searchPlanItemDTO.ID = "10005";
        searchPlanItemDTO.SearchItem.IsSystem = false;
        searchPlanItemDTO.SearchItem.CanFilterSearch = true;
        searchPlanItemDTO.SearchItem.FieldName = "createor";
        searchPlanItemDTO.SearchItem.FieldTitle = GetResourceName("FPTitle044");
        searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
        searchPlanItemDTO.SearchItem.CtrlInfo.ID = "1010";
        searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
        searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
        searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.UserTextBox;
        searchPlanItemDTO.OrderNum = searchControl2Id;
        searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);
        searchControl2Id++;

        // The keyword items follow the same control rules as InitSearchControl1, but their plan
        // item IDs start at 1000 plus the running counter. After five fixed items, the first
        // keyword gets "1006".
        foreach (var data in Datalist)
        {
            searchPlanItemDTO = new SearchPlanItem();
            switch (data.KeyName.ToLower())
            {
                case "keydeptname":
                    searchPlanItemDTO.SearchItem = new SearchItem();
                    searchPlanItemDTO.SearchItem.ID = searchControl2Id;
                    searchPlanItemDTO.ID = (1000 + searchControl2Id).ToString();
                    searchPlanItemDTO.SearchItem.IsSystem = false;
                    searchPlanItemDTO.SearchItem.CanFilterSearch = true;
                    searchPlanItemDTO.SearchItem.FieldName = data.KeyName;
                    searchPlanItemDTO.SearchItem.FieldTitle = GetKeyName(KeyList, data.KeyName);
                    searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                    searchPlanItemDTO.SearchItem.CtrlInfo.ID = searchControl2Id;
                    searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
                    searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
                    searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.TextBox;
                    searchPlanItemDTO.OrderNum = searchControl2Id;
                    break;
                case "keyproof":
                    searchPlanItemDTO.SearchItem = new SearchItem();
                    searchPlanItemDTO.SearchItem.ID = searchControl2Id;
                    searchPlanItemDTO.ID = (1000 + searchControl2Id).ToString();
                    searchPlanItemDTO.SearchItem.IsSystem = false;
                    searchPlanItemDTO.SearchItem.CanFilterSearch = true;
                    searchPlanItemDTO.SearchItem.FieldName = data.KeyName;
                    searchPlanItemDTO.SearchItem.FieldTitle = GetKeyName(KeyList, data.KeyName);
                    searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                    searchPlanItemDTO.SearchItem.CtrlInfo.ID = searchControl2Id;
                    searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
                    searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
                    searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.MaxLength = 30;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.CheckBox;
                    searchPlanItemDTO.OrderNum = searchControl2Id;
                    break;
                default:
                    searchPlanItemDTO = new SearchPlanItem();
                    searchPlanItemDTO.SearchItem = new SearchItem();
                    searchPlanItemDTO.SearchItem.ID = searchControl2Id;
                    searchPlanItemDTO.ID = (1000 + searchControl2Id).ToString();
                    searchPlanItemDTO.SearchItem.IsSystem = false;
                    searchPlanItemDTO.SearchItem.CanFilterSearch = true;
                    searchPlanItemDTO.SearchItem.FieldName = data.KeyName;
                    searchPlanItemDTO.SearchItem.FieldTitle = GetKeyName(KeyList, data.KeyName);
                    searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
                    searchPlanItemDTO.SearchItem.CtrlInfo.ID = searchControl2Id;
                    searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
                    searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = "dropdownlist";
                    searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
                    searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
                    searchPlanItemDTO.OrderNum = searchControl2Id;
                    searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.ComboBox;
                    break;
            }
            searchControl2Id++;
            searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);
        }

        // ReportFlag is always appended after the keywords, so its OrderNum is one past the last
        // keyword, or 6 when there are no keywords.
        searchPlanItemDTO = new SearchPlanItem();
        searchPlanItemDTO.SearchItem = new SearchItem();
        searchPlanItemDTO.SearchItem.ID = "1012";
        searchPlanItemDTO.ID = "10012";
        searchPlanItemDTO.SearchItem.IsSystem = false;
        searchPlanItemDTO.SearchItem.CanFilterSearch = true;
        searchPlanItemDTO.SearchItem.FieldName = "ReportFlag";
        searchPlanItemDTO.SearchItem.FieldTitle = "是否汇总";
        searchPlanItemDTO.SearchItem.CtrlInfo = new SearchItemCtrlInfo();
        searchPlanItemDTO.SearchItem.CtrlInfo.ID = "1003";
        searchPlanItemDTO.SearchItem.CtrlInfo.CanSQL = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowComboButton = true;
        searchPlanItemDTO.SearchItem.CtrlInfo.ShowRefButton = false;
        searchPlanItemDTO.SearchItem.CtrlInfo.RefWhere = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownStyle = "dropdownlist";
        searchPlanItemDTO.SearchItem.CtrlInfo.DropDownPanelID = string.Empty;
        searchPlanItemDTO.SearchItem.CtrlInfo.ValueType = "Name";
        searchPlanItemDTO.SearchItem.CtrlInfo.EnumName = string.Empty;
        searchPlanItemDTO.OrderNum = searchControl2Id;
        searchPlanItemDTO.SearchItem.CtrlInfo.ControlType = ControlType.ComboBox;
        searchControl2Id++;
        searchPlanDTO.SearchPlanItems.Add(searchPlanItemDTO);

        // As with searchctrl, the controls' values are filled later by
        // searchctrl_PreRenderFilterControl2 and InitSearchControl2FirmInfo, when the control
        // pre-renders.
        searchctr2.SearchPlan = searchPlanDTO;
        searchctr2.DataBind();
    }

    /// <summary>
    /// Writes two script array declarations from Datalist. "keys" holds the seven fixed query
    /// fields followed by every keyword. "keysQuery" holds only the keywords, in the same order.
    /// With no keywords, it hides the first search control and supplies a notice row.
    /// </summary>
    private void GetKeyWords()
    {
        int keyCount = 0;
        int beginIndex = -1;

        //变量初始化

        StringBuilder keysQueryText = new StringBuilder();

        StringBuilder keyText = new StringBuilder();


        // Seven fixed slots come first. For example, two keywords "keyyear" and "keymonth" give
        // keys sized 9, with keys[7]="keyyear" and keys[8]="keymonth", and keysQuery sized 2 with
        // indexes 0 and 1.
        keyCount = Datalist.Count + 7;

        beginIndex = 7;

        keyText.Append("var keys = new Array(" + keyCount + ");").Append("\r\n");
        keyText.Append("keys[0] = \"templateClass\";").Append("\r\n");
        keyText.Append("keys[1] = \"templateName\";").Append("\r\n");
        keyText.Append("keys[2] = \"reportName\";").Append("\r\n");
        keyText.Append("keys[3] = \"createDate\";").Append("\r\n");//查询条件：创建时间 的默认两个为时间组件，  3和4
        keyText.Append("keys[4] = \"createToDate\";").Append("\r\n");
        keyText.Append("keys[5] = \"createor\";").Append("\r\n");
        keyText.Append("keys[6] = \"ReportFlag\";").Append("\r\n"); //查询条件

        keysQueryText.Append("var keysQuery = new Array(" + Datalist.Count + ");").Append("\r\n");

        int i = 0;
        foreach (ReportKeyWordsDataDTO dto in Datalist)
        {
            keyText.Append("keys[" + beginIndex + "] = \"" + dto.KeyName + "\";").Append("\r\n");

            keysQueryText.Append("keysQuery[" + i + "] = \"" + dto.KeyName + "\";").Append("\r\n");

            beginIndex++;
            i++;
        }
        // The notice row is written only when KeyWordsTable is still empty, so a value set earlier
        // is kept.
        if (Datalist.Count < 1)
        {
            if (KeyWordsTable.Length < 1)
                KeyWordsTable = "<tr><td class=\"alert\" height=\"60\"  style=\"margin-top: 10px; padding-left:20px;font-size:12px;\">" +
                                "  还没设置查询条件<br><br>" +
                                " &nbsp;&nbsp;&nbsp;&nbsp;1.你可以在T-UFO报表中心设置查询条件<br><br>" +
                                " &nbsp;&nbsp;&nbsp;&nbsp;2.可以不设置查询条件，直接进入报表<br><br></td></tr>";
            // Hiding searchctrl leaves its pre-render filling in place, but with an empty Datalist
            // that filling does nothing.
            searchctrl.Visible = false;
        }

        keyStr = keysQueryText.ToString();
        findkeyStr = keyText.ToString();
    }

    /// <summary>
    /// Finds the display text for a keyword by a trimmed, case-insensitive comparison of KeyName.
    /// The first match wins, and it returns an empty string when none matches.
    /// </summary>
    private string GetKeyName(List<ReportKeyWordsDTO> list, string keyName)
    {
        foreach (ReportKeyWordsDTO dto in list)
        {
            if (dto.KeyName.ToLower().Trim() == keyName.ToLower().Trim())
                return dto.KeyText;
        }
        return string.Empty;

    }

    /// <summary>
    /// Reads returnUrl from the query and URL-decodes it. It redirects only when IsLocalUrl accepts
    /// the URL. Otherwise the postback simply re-renders the page.
    /// </summary>
    protected void btnBack_Click(object sender, EventArgs e)
    {
        string returnUrl = Server.UrlDecode(HttpGetter.GetString("returnUrl"));
        if (IsLocalUrl(returnUrl))
        {
            Response.Redirect(returnUrl);
        }
    }

    private bool IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }
        Uri absoluteUri;
        if (Uri.TryCreate(url, UriKind.Absolute, out absoluteUri))
        {
            return (absoluteUri.Scheme == Uri.UriSchemeHttp || absoluteUri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(absoluteUri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }
        // Leading spaces are trimmed before the character and prefix checks, so " //host" is
        // caught the same way as "//host".
        string trimmed = url.TrimStart();
        foreach (char c in trimmed)
        {
            if (char.IsControl(c))
            {
                return false;
            }
        }
        if (trimmed.StartsWith("\\") || trimmed.StartsWith("//") || trimmed.StartsWith("/\\"))
        {
            return false;
        }
        // A relative URL passes when it has no colon, or when a slash comes before the first
        // colon. "a/b?t=1:2" passes because the slash sits at index 1 and the colon later.
        // "page?t=1:2" fails because it has no slash at all.
        return trimmed.IndexOf(':') < 0 || (trimmed.IndexOf('/') >= 0 && trimmed.IndexOf('/') < trimmed.IndexOf(':'));
    }
}
