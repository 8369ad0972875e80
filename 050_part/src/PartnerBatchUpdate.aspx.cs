/*
 * Applies one chosen change to many partner records at once. Page_Load configures the voucher's
 * dropdowns and reference pickers with filters, row-permission SQL and permission limits. The
 * Execute button handler rebuilds the update-item code/id maps and lets CheckParaCompleted store
 * the chosen item and value in shared fields. It then runs the remaining Check methods in order
 * and builds a where clause from the session selection or a saved search. A switch on
 * UpdateItemNum either saves partners one by one, regenerating codes when the code rule depends on
 * the changed field, or uses a validate-then-update service; outcomes reach the browser as script
 * alerts.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.Aop;
using System.Collections.Generic;
using System.Collections;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.WebController;
using Ufida.T.BAP.Web.Util;
using Ufida.T.BAP.Web.ExceptionHandler;
using Ufida.T.EAP.SystemObject;
using Ufida.T.BAP.Web.Manager;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.VoucherDesign.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.SystemObject.Services;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.MessageCenter.Interface;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.VCache;
using CacheInstance = Ufida.T.EAP.VCache.CacheInstance;
using Ufida.T.EAP.Data;

/// <summary>
/// The AjaxPro namespace attribute exposes methods marked AjaxMethod, here
/// GetUserDefineItemDataType, to client script under the name "PartnerBatchUpdate". Page_Load
/// registers the type so the proxy script is emitted. The page also implements
/// IRequiresSessionState so ASP.NET session state is available while the request runs.
/// </summary>
[AjaxPro.AjaxNamespace("PartnerBatchUpdate")]
public class BaseInfo_PartnerBatchUpdate : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region 变量

    /// <summary>
    /// WebVoucher1 and the controls declared below are bound by ID to server controls in the page
    /// markup. Nearly every step reaches its inputs through WebVoucher1: FindControl when
    /// configuring a control in Page_Load, and getLabelControlByID when reading a posted value in
    /// the click handler and the check methods.
    /// </summary>
    protected Ufida.T.EAP.Voucher.WebComponent.WebVoucher WebVoucher1;
    protected Label lblTipTitle;
    protected Label lblTipTitle2;
    protected Button SimpleSearchButton;
    protected Button CancelButton;
    protected Image Image2;
    protected HtmlForm form1;
    /// <summary>
    /// 单据辅助类
    /// </summary>
    VoucherHelper vh;
    /// <summary>
    /// 查询控件管理器
    /// </summary>
    SearchControlManager scm;

    /// <summary>
    /// 权限控制管理器
    /// </summary>
    PrivilegeManager privilegeManager = new PrivilegeManager();
    /// <summary>
    /// 往来单位服务实例
    /// </summary>
    IPartnerService partnerService = ServiceFactory.getService() as IPartnerService;
    /// <summary>
    /// 存货服务实例
    /// </summary>
    IInventoryService inventoryService = ServiceFactory.getService() as IInventoryService;
    /// <summary>
    /// 权限服务实例
    /// </summary>
    IHoldFunctionAuthService operationAuthService = ServiceFactory.getService() as IHoldFunctionAuthService;
    /// <summary>
    /// 枚举名字与ID对照关系
    /// </summary>
    Dictionary<string, string> enumitemCodeIDs = new Dictionary<string, string>();
    /// <summary>
    /// 枚举名称对照
    /// </summary>
    Dictionary<string, string> enumitemIDCodes = new Dictionary<string, string>();
    /// <summary>
    /// 枚举服务
    /// </summary>
    IEnumService myEnumService = ServiceFactory.getService() as IEnumService;
    /// <summary>
    /// 枚举ID
    /// </summary>
    string EnumItemId = string.Empty;
    /// <summary>
    /// 单据参照ID
    /// </summary>
    string RefId = string.Empty;
    /// <summary>
    /// 错误提示信息
    /// </summary>
    string ErrName = string.Empty;
    /// <summary>
    /// 数值数据
    /// </summary>
    decimal? decimalValue = 0;
    /// <summary>
    /// 公式ID
    /// </summary>
    string formulaId = string.Empty;
    /// <summary>
    /// 枚举对应数据实体中的名字
    /// </summary>
    public string selectedControltype = string.Empty;
    /// <summary>
    /// 枚举Code是否有错
    /// </summary>
    bool hasEnumError = false;
    /// <summary>
    /// 修改项ID
    /// </summary>
    int UpdateItemNum = 0;
    /// <summary>
    /// 最大长度
    /// </summary>
    int maxLength = 0;
    #endregion
    
    #region 初始化页面

    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The headers set here keep the browser and proxies from caching the page. Expiry is moved
        // into the past and no-store is set, so every open or postback fetches freshly configured
        // controls and filters instead of a stale copy.
        Response.Buffer = true;
        Response.ExpiresAbsolute = System.DateTime.Now.AddDays(-1);
        Response.Cache.SetExpires(System.DateTime.Now.AddDays(-1));
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.Cache.SetNoStore();
        // InitPage names the voucher's client ref-changed handler and attaches the help control
        // before the voucher layout is loaded below.
        InitPage();
        // Registers this page type with AjaxPro so the browser can call GetUserDefineItemDataType
        // through a generated proxy.
        AjaxPro.Utility.RegisterTypeForAjax(this.GetType());
        // VoucherHelper ties the voucher control to PartnerUpdatesParamsDTO and loads the
        // "PartnerBatchUpdate" layout. vh.Voucher is later used to look up label info for each
        // reference field, so these two lines must stay ahead of the control setup below.
        vh = new VoucherHelper(WebVoucher1, typeof(PartnerUpdatesParamsDTO));
        vh.LoadVoucher("PartnerBatchUpdate");
        // The click handler is attached on every request, postbacks included. ASP.NET raises the
        // button's postback event after Page_Load, so wiring it here is what lets
        // SimpleSearchButton_Click run. All control configuration below also reruns on each
        // postback, so the handler sees the same filters the user saw.
        SimpleSearchButton.Click += new EventHandler(SimpleSearchButton_Click);
        lblTipTitle2.Text = this.GetGlobalResourceObject("AA", "PartnerBatchUpdateTipOnline2").ToString();
        SimpleSearchButton.Text = this.GetGlobalResourceObject("AA", "AA_ExecuteBatchUpdate").ToString();
        CancelButton.Text = this.GetGlobalResourceObject("AA", "AA_ReplacePartner_Cancel").ToString();
        // Queues the client function CleanDefaultSearch to run once the page has loaded in the
        // browser.
        ClientScript.RegisterStartupScript(GetType(), "cc", "CleanDefaultSearch();", true);
        RefComboBox UpdateItem = WebVoucher1.FindControl("UpdateItem") as RefComboBox;
        if (UpdateItem != null)
        {
            // The "from" query value chooses between two setups. Any caller other than "cm06" gets
            // the PartnerUpdatesItems enum without the visit, photo and route items. "cm06" keeps
            // the full item list and instead gets filters on the route and photo-type pickers.
            if (!Request["from"].ToString().Equals("cm06"))
            {
                IEnumService srv = ServiceFactory.getService() as IEnumService;
                EnumObj enumobj = srv.getEnumByName("PartnerUpdatesItems");
                // The exclusion list is one quoted string tested with IndexOf. An item is dropped
                // whenever its code appears anywhere inside that string, not only when it equals
                // one whole quoted entry.
                String filterstr = @"'IsNeedCheckInPhoto','IsNeedLyHuoPhoto','IsNeedPromotionPhoto','IsNeedCompetitorPhoto','VisitFrequency','CheckinScope','Coordinate','VisitAddress','Route','PartnerPhotoTypeDTOs'";
                List<EnumItem> items = new List<EnumItem>();
                foreach (EnumItem item in enumobj.Items)
                {
                    if (filterstr.IndexOf(item.Code) < 0)
                    {
                        items.Add(item);
                    }
                }
                // Replacing EnumItems limits the dropdown to the kept items. An empty row is
                // offered and adding new enum items from the dropdown is turned off.
                UpdateItem.EnumItems = items;
                UpdateItem.ShowEmptyRow = true;
                UpdateItem.AllowAdd = false;
            }
            else
            {
                MultiRefTextBox routecontrol = WebVoucher1.FindControl("Route") as MultiRefTextBox;
                if (routecontrol != null)
                {
                    // The route picker's RefWhere starts with a colon, leaving the part before it
                    // empty, and restricts routes to enabled plans. The person and department row
                    // permissions are appended further down.
                    routecontrol.RefWhere = ": 1=1 and RoutePlanDTO.IsDisable=0  ";

                    string personRowAuthSql = privilegeManager.GetRowAuthSql(typeof(PersonDTO).Name);
                    // A row-permission result of exactly "1=1" means no restriction and is used as
                    // is. Any other result has its PersonDTO.ID column rewritten to idclerk so it
                    // applies to the route plan's clerk column; for example "PersonDTO.ID in
                    // (...)" becomes "idclerk in (...)".
                    if (personRowAuthSql != "1=1")
                    {
                        personRowAuthSql = personRowAuthSql.Replace("PersonDTO.ID in", "idclerk in");
                    }
                    string depRowAuthSql = privilegeManager.GetRowAuthSql(typeof(DepartmentDTO).Name);

                    if (depRowAuthSql != "1=1")
                    {
                        // Same rewrite for departments: "DepartmentDTO.ID in" becomes
                        // "iddepartment in", so the condition targets the route plan's department
                        // column instead of the department table.
                        depRowAuthSql = depRowAuthSql.Replace("DepartmentDTO.ID in", "iddepartment in");
                    }
                    // Both permission clauses are ANDed onto the popup filter and onto the
                    // dropdown filter, so typing in the box and opening the popup offer the same
                    // set of routes.
                    routecontrol.RefWhere += " and " + personRowAuthSql + " and " + depRowAuthSql;

                    routecontrol.DropDownWhere = " 1=1 and RoutePlanDTO.IsDisable=0 and " + personRowAuthSql + " and " + depRowAuthSql;
                }

                MultiRefTextBox phototypecontrol = WebVoucher1.FindControl("PartnerPhotoTypeDTOs") as MultiRefTextBox;
                if (phototypecontrol != null)
                {
                    // Photo types are enum items whose idenum is 50034 and that are neither
                    // custom-use nor deleted. The same condition serves the popup, after the
                    // colon, and the dropdown.
                    phototypecontrol.RefWhere = "1=1: Eap_EnumItemDTO.idenum=50034 and Eap_EnumItemDTO.CustomUse = 0 and Eap_EnumItemDTO.IsDeleted = 0  ";
                    phototypecontrol.DropDownWhere = "Eap_EnumItemDTO.idenum=50034 and Eap_EnumItemDTO.CustomUse = 0 and Eap_EnumItemDTO.IsDeleted = 0 ";
                }

            }
        }

        //默认收票方式
        RefComboBox DefaultInvoiceTypeOfPayment = WebVoucher1.FindControl("DefaultInvoiceTypeOfPayment") as RefComboBox;
        // The default payment invoice type offers only PurchaseInvoiceType items whose codes occur
        // in the quoted list. As with the update-item filter, the match is a substring test
        // against the whole list string.
        if (DefaultInvoiceTypeOfPayment != null)
        {
            IEnumService srv = ServiceFactory.getService() as IEnumService;
            List<EnumItem> enumlist = new List<EnumItem>();
            EnumObj enumobj = srv.getEnumByName(EnumType.PurchaseInvoiceType.ToString());
            string filterstr = @"'00','09','03','08'";
            foreach (EnumItem item in enumobj.Items)
            {
                if (filterstr.IndexOf(item.Code) >= 0)
                {
                    enumlist.Add(item);
                }
            }
            DefaultInvoiceTypeOfPayment.EnumItems = enumlist;
            DefaultInvoiceTypeOfPayment.ShowEmptyRow = true;
            DefaultInvoiceTypeOfPayment.AllowAdd = false;
        }

        // Partner row-permission SQL, appended to the settlement partner filters so only partners
        // the user may see can be chosen.
        string rowAuthSqlP = privilegeManager.GetRowAuthSql(typeof(PartnerDTO).Name);

        //结算往来单位
        RefComboBox settlementpartner = WebVoucher1.FindControl("SettlementPartner") as RefComboBox;
        if (settlementpartner != null)
        {
            // Settlement partners must be enabled and have partner type code "01" or "02".
            // RefWhere repeats this after the colon; the condition before the colon is on
            // PartnerClassDTO.
            settlementpartner.DropDownWhere = "PartnerDTO.Disabled = 0 and (PartnerDTO.PartnerType.Code='01' or PartnerDTO.PartnerType.Code='02') and " + rowAuthSqlP;
            settlementpartner.RefWhere = "PartnerClassDTO.Disabled = 0:PartnerDTO.Disabled = 0 and (PartnerDTO.PartnerType.Code='01' or PartnerDTO.PartnerType.Code='02') and " + rowAuthSqlP;
            settlementpartner.RefDataSource = typeof(PartnerDTO).Name;
            // Fixed popup sizes for adding references; adding is then turned off anyway through
            // AllowAdd.
            settlementpartner.RefAddPageWidth = "765px";
            settlementpartner.RefAddPageHeight = "435px";
            settlementpartner.AllowAdd = false;

            // Turns off column editing in the field's label info. Together with AllowColumnSet and
            // AllowFilterSet this stops the user from changing the picker's columns or filters.
            // The same three steps are repeated for every reference control below.
            LabelControlInfo fieldinfo = vh.Voucher.FindLabelControl("SettlementPartner");
            fieldinfo.SetFieldValue("AllowEditColumn", false);
            settlementpartner.AllowColumnSet = false;
            settlementpartner.AllowFilterSet = false;
        }


        //往来单位类别
        RefComboBox partnerclass = WebVoucher1.FindControl("PartnerClass") as RefComboBox;
        IPartnerService userService = ServiceFactory.getService() as IPartnerService;
        // The current user's marketing organ is fetched before the control's null check, so it is
        // read even when the PartnerClass control is absent. It is only used when the
        // marketing-organ state is on.
        MarketingOrganDTO localMarket = userService.GetMarketByCurrentLogInUser();
        if (partnerclass != null)
        {
            // Only enabled leaf classes (isEndNode = 1) can be chosen. When GetMarketState returns
            // true the list is further limited to the user's marketing organ, for example "... and
            // IdMarketingOrgan='<id>'".
            String sql = "PartnerClassDTO.Disabled = 0 and PartnerClassDTO.isEndNode = 1";

            bool marketstate = userService.GetMarketState();

            if (marketstate)
            {
                sql += " and IdMarketingOrgan='" + localMarket.ID.ToString() + "'";
            }

            partnerclass.DropDownWhere = sql;
            partnerclass.RefAddPageWidth = "410px";
            partnerclass.RefAddPageHeight = "360px";
            partnerclass.AllowAdd = false;

            LabelControlInfo fieldinfo = vh.Voucher.FindLabelControl("PartnerClass");
            fieldinfo.SetFieldValue("AllowEditColumn", false);
            partnerclass.AllowColumnSet = false;
            partnerclass.AllowFilterSet = false;
        }


        //所属地区
        RefComboBox district = WebVoucher1.FindControl("District") as RefComboBox;
        if (district != null)
        {
            // Districts are limited to enabled leaf nodes, like classes. No row permission is
            // added here.
            district.DropDownWhere = "DistrictDTO.Disabled = 0 and DistrictDTO.isEndNode = 1";
            district.RefAddPageWidth = "410px";
            district.RefAddPageHeight = "365px";
            district.AllowAdd = false;

            LabelControlInfo fieldinfo = vh.Voucher.FindLabelControl("District");
            fieldinfo.SetFieldValue("AllowEditColumn", false);
            district.AllowColumnSet = false;
            district.AllowFilterSet = false;
        }


        //所属部门
        string rowAuthSql = privilegeManager.GetRowAuthSql(typeof(DepartmentDTO).Name);

        RefComboBox department = WebVoucher1.FindControl("Department") as RefComboBox;
        if (department != null)
        {
            // Departments must be enabled leaf nodes that also pass the user's department row
            // permission.
            department.DropDownWhere = "DepartmentDTO.Disabled = 0 and DepartmentDTO.isEndNode = 1 and " + rowAuthSql;
            department.RefAddPageWidth = "410px";
            department.RefAddPageHeight = "400px";
            department.AllowAdd = false;

            LabelControlInfo fieldinfo = vh.Voucher.FindLabelControl("Department");
            fieldinfo.SetFieldValue("AllowEditColumn", false);
            department.AllowColumnSet = false;
            department.AllowFilterSet = false;
        }

        RefComboBox LogisticsNetwork = WebVoucher1.FindControl("LogisticsNetwork") as RefComboBox;
        if (LogisticsNetwork != null)
        {
            // "1=1" leaves the logistics network dropdown unfiltered.
            LogisticsNetwork.DropDownWhere = "1=1";
            LogisticsNetwork.RefAddPageWidth = "410px";
            LogisticsNetwork.RefAddPageHeight = "400px";
            LogisticsNetwork.AllowAdd = false;
            LabelControlInfo fieldinfo = vh.Voucher.FindLabelControl("LogisticsNetwork");
            fieldinfo.SetFieldValue("AllowEditColumn", false);
            LogisticsNetwork.AllowColumnSet = false;
            LogisticsNetwork.AllowFilterSet = false;
        }

        //销售员
        string rowAuthSqlper = privilegeManager.GetRowAuthSql(typeof(PersonDTO).Name);

        RefComboBox person = WebVoucher1.FindControl("Person") as RefComboBox;
        if (person != null)
        {
            // Salespeople must be enabled, flagged IsSalesman and allowed by the person row
            // permission. The same condition serves dropdown and popup, and the popup reads from
            // RefPersonDTO instead of PersonDTO.
            person.DropDownWhere = "PersonDTO.Disabled = 0 and PersonDTO.IsSalesman = 1 and " + rowAuthSqlper;
            person.RefWhere = "PersonDTO.Disabled = 0 and PersonDTO.IsSalesman = 1 and " + rowAuthSqlper;
            person.RefDataSource = "RefPersonDTO";
            person.RefAddPageWidth = "765px";
            person.RefAddPageHeight = "435px";
            person.AllowAdd = false;

            LabelControlInfo fieldinfo = vh.Voucher.FindLabelControl("Person");
            fieldinfo.SetFieldValue("AllowEditColumn", false);
            person.AllowColumnSet = false;
            person.AllowFilterSet = false;
        }

        RefComboBox UpdateItemControl = WebVoucher1.FindControl("UpdateItem") as RefComboBox;
        if (UpdateItemControl != null)
        {
            // This block narrows the update-item dropdown to the items the current user holds
            // field permission for, on top of the item list set above.
            UserInfo user = (UserInfo)TPContext.Current.User;
            string UserId = user.UserID;
            IHoldFieldAuthService fieldAuth = ServiceFactory.getService() as IHoldFieldAuthService;
                
            //要在此处去掉无权限的字段

            //获取所属组枚举
            IEnumService enumser = ServiceFactory.getService() as IEnumService;
            // Group enum "185" supplies the candidate item codes, and custom-use items are
            // skipped. str collects them as quoted, comma-terminated entries, e.g. "'A','B',", and
            // the trailing comma is trimmed to give "'A','B'".
            EnumItem[] fieldauth=enumser.GetEnumItems("185",0);

            string code = "Code in ({0})";
            string str = string.Empty;
            foreach (EnumItem item in fieldauth)
            {
                if (!item.CustomUse)
                {
                    str += "'" + item.Code + "',";
                }

            }

            //未经过授权，不显示
            string aa1003creditgroupcodes = str.TrimEnd(',');
            // Each Replace removes an item only when the user's field auth type for that group is
            // not 2. The pattern includes the leading comma, so an item is removed only when it is
            // not the first entry; for "'A','SaleCreditLine'" the result is "'A'". Replace does
            // nothing if the item is absent.
            if (fieldAuth.GetFieldAuthType(UserId, "aa1003", "CreditGroup") != 2)
            {
                aa1003creditgroupcodes = aa1003creditgroupcodes.Replace(",'SaleCreditLine'", string.Empty);
            }
            if (fieldAuth.GetFieldAuthType(UserId, "aa1003", "Disabled") != 2)
            {
                aa1003creditgroupcodes = aa1003creditgroupcodes.Replace(",'Disabled'", string.Empty);
            }
            if (fieldAuth.GetFieldAuthType(UserId, "aa1003", "SaleGroup") != 2)
            {
                aa1003creditgroupcodes = aa1003creditgroupcodes.Replace(",'EnumPriceGrade'", string.Empty);
            }
            // The CheckinScope item is governed by the "cm06" permission group and its
            // VisitAddressGroup field, not by "aa1003".
            if (fieldAuth.GetFieldAuthType(UserId, "cm06", "VisitAddressGroup") != 2)
            {
                aa1003creditgroupcodes = aa1003creditgroupcodes.Replace(",'CheckinScope'", string.Empty);
            }

            // Turns the remaining codes into the dropdown filter "Code in ('A','B')".
            code = string.Format(code, aa1003creditgroupcodes);

            UpdateItemControl.DropDownWhere = code;

        }

        RefComboBox collaborationBusinessTypeCodeSettingControl = WebVoucher1.FindControl("CollaborationBusinessTypeCodeSetting") as RefComboBox;
        if (collaborationBusinessTypeCodeSettingControl != null)
        {
            List<EnumItem> cbtcsplist = new List<EnumItem>();
            IEnumService iEnum = ServiceFactory.getService() as IEnumService;
            // The collaboration business type dropdown gets exactly one item, the enum item
            // fetched by id "57396", plus an empty row.
            cbtcsplist.Add(iEnum.getEnumItem("57396"));
            collaborationBusinessTypeCodeSettingControl.EnumItems = cbtcsplist;
            collaborationBusinessTypeCodeSettingControl.ShowEmptyRow = true;
            collaborationBusinessTypeCodeSettingControl.AllowAdd = false;
        }
        #region 隐藏付款的相关字段

        // Each listed field gets the same treatment in the loop below: no column or filter
        // customisation, label column editing off, and no adding.
        List<string> controlnames = new List<string>();
        controlnames.Add("DefaultSettleStyleOfReceive");
        controlnames.Add("DefaultBankAccountOfReceive");
        controlnames.Add("DefaultSettleStyleOfPayment");
        controlnames.Add("DefaultBankAccountOfPayment");
        controlnames.Add("DefaultInvoiceTypeOfReceive");
        controlnames.Add("TaxRate");
        controlnames.Add("CustomerType");
        controlnames.Add("EnumPriceGrade");

        foreach (string controlname in controlnames)
        {
            RefComboBox defaultbankaccount = WebVoucher1.FindControl(controlname) as RefComboBox;
            if (defaultbankaccount != null)
            {
                defaultbankaccount.AllowColumnSet = false;
                defaultbankaccount.AllowFilterSet = false;

                LabelControlInfo fieldinfo = vh.Voucher.FindLabelControl(controlname);
                fieldinfo.SetFieldValue("AllowEditColumn", false);

                // Controls bound to an enum (EnumName set) only get an empty row. The others are
                // references filtered to Disabled = 0 in both dropdown and popup; the popup text
                // begins with a colon.
                if (string.IsNullOrEmpty(defaultbankaccount.EnumName))
                {
                    defaultbankaccount.DropDownWhere = "Disabled = 0";
                    defaultbankaccount.RefWhere = ":Disabled = 0";
                }
                else
                {
                    defaultbankaccount.ShowEmptyRow = true;
                }

                defaultbankaccount.AllowAdd = false;
            }
        }

        #endregion
    }

    /// <summary>
    /// 获得过滤SQL，多选时，把disabled=1改为1=1
    /// </summary>
    /// <param name="searchSQL"></param>
    /// <returns></returns>
    protected string FilterSql(string searchSQL)
    {
        // Replaces the exact text "PartnerDTO.Disabled='1'" with "1=1" and passes any other text
        // through unchanged. For example "a and PartnerDTO.Disabled='1'" becomes "a and 1=1".
        string sql = searchSQL;
        if (sql.IndexOf("PartnerDTO.Disabled='1'") > -1)
        {
            sql = sql.Replace("PartnerDTO.Disabled='1'", "1=1");
        }
        return sql;
    }

    #endregion

    #region 事件

    /// <summary>
    /// 确定按钮提交事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SimpleSearchButton_Click(object sender, EventArgs e)
    {
        try
        {
            // All alert texts are read from the "AA" global resources up front. Each is placed
            // directly inside a MessageBox.Alert script string, so these texts must not contain
            // characters that would end that string.
            string result1 = this.GetGlobalResourceObject("AA", "PartnerBatchUpdateError01").ToString();
            string result2 = this.GetGlobalResourceObject("AA", "PartnerBatchUpdateError02").ToString();
            string result3 = this.GetGlobalResourceObject("AA", "PartnerBatchUpdateError03").ToString();
            string result4 = this.GetGlobalResourceObject("AA", "PartnerBatchUpdateError04").ToString();
            string result5 = this.GetGlobalResourceObject("AA", "BatchUpdateAllowNoneError").ToString();
            string result6 = this.GetGlobalResourceObject("AA", "BatchUpdateBeyondLengthError").ToString();
            string result8 = this.GetGlobalResourceObject("AA", "BatchUpdateWrongEnumError").ToString();
            string result9 = this.GetGlobalResourceObject("AA", "BatchUpdateReadOnlyError").ToString();
            RefComboBox UpdateItem = WebVoucher1.FindControl("UpdateItem") as RefComboBox;
            //定义字典
            enumitemCodeIDs = new Dictionary<string, string>();
            enumitemIDCodes = new Dictionary<string, string>();
            //增加返回结果
            EnumItem[] updatesEnums = myEnumService.getEnumValuesByName("PartnerUpdatesItems");
            foreach (EnumItem updateEnum in updatesEnums)
            {
                enumitemCodeIDs.Add(updateEnum.Code, updateEnum.Id);
                enumitemIDCodes.Add(updateEnum.Id, updateEnum.Code);
            }
            //检查
            bool checkResult = CheckParaCompleted(enumitemIDCodes);
            if (!checkResult)
            {
                // Failure messages are chosen in priority order: a custom enum mismatch first,
                // then the generic incomplete-input text when ErrName is empty, otherwise the
                // resource named by ErrName. Each failure path clears the UpdateItem selection and
                // returns before anything is written.
                if (hasEnumError)
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + result8 + "');", true);
                }
                else if (string.IsNullOrEmpty(ErrName))
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + result1 + "');", true);
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + this.GetGlobalResourceObject("AA", ErrName).ToString() + "');", true);
                }
                if (UpdateItem != null)
                {
                    UpdateItem.Value = string.Empty;
                }
                return;
            }
            // Both required-value checks run before either result is tested, and one shared "value
            // required" alert covers both. These alerts pass DisableGIF() as an extra argument.
            bool recordResult = CheckMustRecordForUserDefineItem();
            bool vouMustRecordResult = CheckMustRecordForVoucherControls();
            if (!recordResult || !vouMustRecordResult)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + result5 + "',DisableGIF());", true);
                RefComboBox rfupdateitem = WebVoucher1.FindControl("UpdateItem") as RefComboBox;
                if (rfupdateitem != null)
                {
                    rfupdateitem.Value = string.Empty;
                }
                return;
            }
            // Read-only user-defined items are rejected next, before the length and content
            // checks.
            bool updateResult = CheckAllowEditForUserDefineItem();
            if (!updateResult)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + result9 + "',DisableGIF());", true);
                if (UpdateItem != null)
                {
                    UpdateItem.Value = string.Empty;
                }
                return;
            }
            // A too-long value also clears the free-text input, so the user must enter it again.
            bool lengthResult = CheckMaxLengthForUserDefineItem();
            if (!lengthResult)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + result6 + "',DisableGIF());", true);
                RefComboBox rfupdateitem1 = WebVoucher1.FindControl("UpdateItem") as RefComboBox;
                if (rfupdateitem1 != null)
                {
                    rfupdateitem1.Value = string.Empty;
                }
                WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value = string.Empty;
                return;
            }
            string refValue = string.Empty;
            // refValue carries a ready-made message from the reference or date check. Unlike the
            // resource texts it is JavaScript-string encoded, because it embeds field definition
            // text.
            bool refResult = CheckRefValueForUserDefineItem(out refValue);
            if (!refResult)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + HttpUtility.JavaScriptStringEncode(refValue) + "',DisableGIF());", true);
                if (UpdateItem != null)
                {
                    UpdateItem.Value = string.Empty;
                }
                WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value = string.Empty;
                return;
            }
            // Division by zero is checked last among the input checks. CheckCalcError parses the
            // posted value again rather than reusing decimalValue.
            bool calcResult = CheckCalcError();
            if (!calcResult)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + result3 + "');", true);
                if (UpdateItem != null)
                {
                    UpdateItem.Value = string.Empty;
                }
                return;
            }

            // From here on each case takes one of two paths. The loop cases fill partnerList and
            // track noErrorCount, errorCount and strErrorMsg themselves (useupdateService false).
            // The service cases fill tbReturn, where tbReturn[0] holds the rows passed on to
            // Update and tbReturn[1] the rows reported as errors.
            IList partnerList = new List<PartnerDTO>();
            //往来单位服务实例
            IPartnerService partnerService = ServiceFactory.getService() as IPartnerService;
            //记录错误信息
            string strErrorMsg = string.Empty;
            //记录最终信息
            string Msg = this.GetGlobalResourceObject("AA", "BatchUpdateOK").ToString();
            //显示错误信息
            string strError = this.GetGlobalResourceObject("AA", "BatchUpdateNone").ToString();
            bool haveError = false;
            //获取当前用户
            UserInfo userinfo = (UserInfo)TPContext.Current.User;

            string searchSql = string.Empty;
            // There are two target modes. "Update selected" uses the id list stored in session
            // under "SelectedList_AA1003" plus the user id. Otherwise a saved clause or the simple
            // search condition is used.
            RadioButton selectrb = WebVoucher1.FindControl("rbtnUpdateSelected") as RadioButton;
            if (selectrb.Checked)
            {
                // A missing or empty selection stops with a "no data selected" alert before any
                // update runs.
                if (TPContext.Current.Session["SelectedList_AA1003" + userinfo.UserID] == null || string.IsNullOrEmpty(TPContext.Current.Session["SelectedList_AA1003" + userinfo.UserID].ToString()))
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + this.GetGlobalResourceObject("AA", "AA_BatchUpdate_NotSelectData").ToString() + "！');", true);
                    if (UpdateItem != null)
                        UpdateItem.Value = string.Empty;
                    return;
                }
                string SelectedList = TPContext.Current.Session["SelectedList_AA1003" + userinfo.UserID].ToString();
                // The session value holds '|'-separated ids. Each id is wrapped in quotes with
                // embedded quotes doubled, then the ids are joined; "a|b'c" gives " PartnerDTO.ID
                // IN('a','b''c') ".
                String[] blidarr = SelectedList.Split('|');
                string blids = string.Empty;
                foreach (string blid in blidarr)
                {
                    blids += "'" + blid.Replace("'", "''") + "',";
                }
                blids = blids.TrimEnd(',');
                searchSql = " PartnerDTO.ID IN(" + blids + ") ";
            }
            else
            {
                // Without a selection, the session's "_All" clause takes precedence. Only when it
                // is missing or empty is the simple search SQL of PartnerList used.
                if (TPContext.Current.Session["SelectedList_AA1003" + userinfo.UserID + "_All"] != null && !string.IsNullOrEmpty(TPContext.Current.Session["SelectedList_AA1003" + userinfo.UserID + "_All"].ToString()))
                {
                    searchSql = TPContext.Current.Session["SelectedList_AA1003" + userinfo.UserID + "_All"].ToString();
                }
                else
                {
                    searchSql = SearchControlManager.GetSeachSql("PartnerList", Ufida.T.EAP.QueryExt.DTO.SearchStyle.Simple);
                }
                string rowsql = privilegeManager.GetRowAuthSql(typeof(PartnerDTO).Name);
                // The partner row permission is ANDed in front of whichever clause was chosen,
                // e.g. "1=1 and <search>".
                searchSql = rowsql + " and " + searchSql;
            }
            //查询当前的单据类型
            Ufida.T.SM.VoucherSetting.Interface.IVoucherTypeService myVtServ = ServiceFactory.getService() as Ufida.T.SM.VoucherSetting.Interface.IVoucherTypeService;
            // The AA1003 code rule tells whether partner codes are generated automatically and
            // which segments (Prefixion1 to 3) they use. Cases 0, 4 and 5 regenerate codes only
            // when one of those segments matches the field being changed.
            Ufida.T.SM.VoucherSetting.DTO.VoucherTypeDTO myVtDto = myVtServ.GetCodeRule("AA1003");
            string newcode = "0";
            IUpdateValidate _updateValidate = ServiceFactory.getService() as IUpdateValidate;
            //处理修改结果
            UFTable[] tbReturn = new UFTable[2];//右侧返回结果集合
            bool useupdateService = true;//记录是走哪条线路
            int noErrorCount = 0;//记录未发生错误的个数
            int errorCount = 0;//记录未成功的个数
            // UpdateItemNum was set by CheckParaCompleted. Its values are not contiguous, and each
            // case names the partner field it writes.
            switch (UpdateItemNum)
            {
                #region 枚举类型处理
                case 0://往来单位类型
                    // Partner type changes are always applied one partner at a time. When
                    // auto-coding uses the AA05 segment, each eligible partner's code is
                    // regenerated with the new type code before saving.
                    bool reGenCodeWithPartnerType = false;
                    EnumItem newpartnerTypeEnum = myEnumService.getEnumItem(EnumItemId);
                    if (myVtDto.IsAutoCreate)
                    {
                        if ((myVtDto.Prefixion1 != null && myVtDto.Prefixion1 == "AA05") || (myVtDto.Prefixion2 != null && myVtDto.Prefixion2 == "AA05") || (myVtDto.Prefixion3 != null && myVtDto.Prefixion3 == "AA05"))
                        {
                            reGenCodeWithPartnerType = true;
                        }
                    }

                    // Loads every partner matched by searchSql. Only partners whose type code
                    // differs, compared case-insensitively, are touched, so reapplying the same
                    // type counts as neither a success nor an error.
                    partnerList = partnerService.FindListWithUnAuditPartner(searchSql);
                    // GetCompanyTaxRate returns two '#'-separated parts. The first is compared
                    // with "1" to pick the tax rate for new type code "00"; the second names the
                    // TaxRate enum item restored for code "01". For example "1#x" gives UseYupo
                    // "1" and looks up TaxRate item "x".
                    string taxRateStr = partnerService.GetCompanyTaxRate();
                    string[] splitstr = taxRateStr.Split('#');
                    string UseYupo = splitstr[0];
                    EnumItem oldTaxRate = CacheInstance.EnumCache.getEnumItemByName("TaxRate", splitstr[1]);
                    EnumItem taxRateFree = CacheInstance.EnumCache.getEnumItemByName("TaxRate", "0");
                    EnumItem taxRateALLPurchasePrice = CacheInstance.EnumCache.getEnumItemByName("TaxRate", "17");
                    foreach (PartnerDTO partner in partnerList)
                    {
                        if (partner.PartnerType.Code.ToLower() != newpartnerTypeEnum.Code.ToLower())
                        {
                            // A partner whose HasEverChanged dynamic field is "1" keeps its code;
                            // a missing field counts as "0". Regeneration also needs IsUsed to be
                            // false for the partner.
                            string haschanged = "0";
                            if (partner.GetDynamicFieldValue("HasEverChanged") != null)
                            {
                                if (partner.GetDynamicFieldValue("HasEverChanged").ToString() == "1")
                                {
                                    haschanged = "1";
                                }
                            }
                            if (reGenCodeWithPartnerType && haschanged == "0")
                            {
                                string partnerClassCode = string.Empty;
                                string districtCode = string.Empty;
                                string partnerTypeCode = string.Empty;

                                if (partner.PartnerClass != null)
                                {
                                    partnerClassCode = partner.PartnerClass.Code;
                                }
                                if (partner.District != null)
                                {
                                    districtCode = partner.District.Code;
                                }
                                if (partner.PartnerType != null)
                                {
                                    partnerTypeCode = partner.PartnerType.Code;
                                }
                                string[] getnewcode = new string[2];
                                if (!partnerService.IsUsed(partner))
                                {
                                    // The new type code is passed together with the partner's
                                    // current class, district and type as the old values. A result
                                    // of "OutOfMaxLength" or a null code skips this partner. Its
                                    // HTML-encoded name and the message are added to strErrorMsg
                                    // and errorCount grows.
                                    getnewcode = GetVoucherNewCodeOnModifyingDateOrBizCode(partnerClassCode, districtCode, newpartnerTypeEnum.Code, partnerClassCode, districtCode, partnerTypeCode, partner.Code);
                                    if (getnewcode != null)
                                    {
                                        if (getnewcode[0] == "OutOfMaxLength" || getnewcode[0] == null)
                                        {
                                            strErrorMsg += "[" + HttpUtility.HtmlEncode(partner.Name) + "]" + getnewcode[1] + "<BR>";
                                            haveError = true;
                                            errorCount++;
                                            continue;

                                        }
                                        else
                                        {
                                            partner.Code = getnewcode[0];
                                        }
                                    }
                                }
                            }
                            // The type is assigned only after code regeneration has succeeded or
                            // was not needed. Code "01" clears the payment-side defaults and
                            // restores the company tax rate. Code "00" clears the settlement
                            // partner, credit line, price grade and receive-side defaults, then
                            // picks the "0" or "17" named tax rate by UseYupo.
                            partner.PartnerType = newpartnerTypeEnum;
                            if (newpartnerTypeEnum.Code == "01")
                            {
                                partner.IsContainTaxOnPurchase = false;
                                partner.TaxRate = oldTaxRate;
                                partner.DefaultBankAccountOfPayment = null;
                                partner.IddefaultBankAccountOfPayment = null;
                                partner.DefaultSettleStyleOfPayment = null;
                                partner.IddefaultSettleStyleOfPayment = null;
                                partner.DefaultInvoiceTypeOfPayment = null;
                            }
                            else if (newpartnerTypeEnum.Code == "00")
                            {
                                partner.IdSettlementPartner = null;
                                partner.SettlementPartner = null;
                                partner.SaleCreditLine = null;
                                partner.CustomerAddressPhone = null;
                                partner.PriceGrade = null;
                                partner.DefaultBankAccountOfReceive = null;
                                partner.IddefaultBankAccountOfReceive = null;
                                partner.DefaultSettleStyleOfReceive = null;
                                partner.IddefaultSettleStyleOfReceive = null;
                                partner.DefaultInvoiceTypeOfReceive = null;
                                if (UseYupo == "1")
                                {
                                    partner.TaxRate = taxRateFree;
                                }
                                else
                                {
                                    partner.TaxRate = taxRateALLPurchasePrice;
                                }
                            }
                            // Each partner is saved on its own. A BusinessException records only
                            // that partner's message and the loop moves on, so earlier saves stay
                            // in place. Any other exception leaves the loop and reaches the outer
                            // catch.
                            try
                            {
                                partnerService.Update(partner);
                                noErrorCount++;
                            }
                            catch (BusinessException ex)
                            {
                                string errorMsg = ExceptionHandlerEngine.GetMessage(ex);
                                strErrorMsg += "[" + HttpUtility.HtmlEncode(partner.Name) + "]"+ errorMsg + "<BR>";
                                haveError = true;
                                errorCount++;
                                continue;
                            }
                        }
                    }
                    // Marks the outcome as coming from the loop, so the summary is built from
                    // noErrorCount, errorCount and strErrorMsg.
                    useupdateService = false;
                    break;
                case 1://结算往来单位
                    // Simple field cases follow one pattern. Validate checks the new value against
                    // every partner matched by searchSql and returns the two tables. Update is
                    // called only when at least one row passed, writing the named field of
                    // AA_PartnerEntity for those rows.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdSettlementPartner", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IdSettlementPartner", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 2://所属部门
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdsaleDepartment", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IdsaleDepartment", RefId,  tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 3://销售员
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdsaleMan", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IdsaleMan", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 4://往来单位类别
                    // currvtcode stays "0". It is used only as the prefix of RefId when the
                    // per-partner path is not taken.
                    string currvtcode = "0";
                    if (myVtDto.IsAutoCreate)
                    {
                        // When the code rule uses the AA03 segment (the class code in
                        // GetVoucherNewCodeOnModifyingDateOrBizCode), partners are updated one by
                        // one so their codes can be regenerated. The new class is loaded once by
                        // RefId and shared by all partners.
                        if ((myVtDto.Prefixion1 != null && myVtDto.Prefixion1 == "AA03") || (myVtDto.Prefixion2 != null && myVtDto.Prefixion2 == "AA03") || (myVtDto.Prefixion3 != null && myVtDto.Prefixion3 == "AA03"))
                        {
                            // This assignment compiles because all sections of a C# switch share
                            // one declaration space, so the variable declared in the partner type
                            // case is visible here.
                            reGenCodeWithPartnerType = true;
                            IPartnerClassService partnerClassService = ServiceFactory.getService() as IPartnerClassService;
                            PartnerClassDTO newpartnerClass = new PartnerClassDTO();
                            newpartnerClass = partnerClassService.FindById(RefId);

                            partnerList = partnerService.FindListWithUnAuditPartner(searchSql);

                            foreach (PartnerDTO partner in partnerList)
                            {
                                // Partners already in the target class, where IdpartnerClass as
                                // text equals RefId, are skipped.
                                if (partner.IdpartnerClass.ToString() != RefId)
                                {
                                    string haschanged = "0";
                                    if (partner.GetDynamicFieldValue("HasEverChanged") != null)
                                    {
                                        if (partner.GetDynamicFieldValue("HasEverChanged").ToString() == "1")
                                        {
                                            haschanged = "1";
                                        }
                                    }
                                    if (reGenCodeWithPartnerType && haschanged == "0")
                                    {
                                        string partnerClassCode = string.Empty;
                                        string districtCode = string.Empty;
                                        string partnerTypeCode = string.Empty;

                                        if (partner.PartnerClass != null)
                                        {
                                            partnerClassCode = partner.PartnerClass.Code;
                                        }
                                        if (partner.District != null)
                                        {
                                            districtCode = partner.District.Code;
                                        }
                                        if (partner.PartnerType != null)
                                        {
                                            partnerTypeCode = partner.PartnerType.Code;
                                        }
                                        string[] getnewcode = new string[2];
                                        if (!partnerService.IsUsed(partner))
                                        {
                                            // Only the class code differs between the new and old
                                            // values; district and type are passed unchanged on
                                            // both sides.
                                            getnewcode = GetVoucherNewCodeOnModifyingDateOrBizCode(newpartnerClass.Code, districtCode, partnerTypeCode, partnerClassCode, districtCode, partnerTypeCode, partner.Code);

                                            if (getnewcode != null)
                                            {
                                                if (getnewcode[0] == "OutOfMaxLength" || getnewcode[0] == null)
                                                {
                                                    strErrorMsg += "[" + HttpUtility.HtmlEncode(partner.Name) + "]" + getnewcode[1] + "<br/>";
                                                    haveError = true;
                                                    errorCount++;
                                                    continue;
                                                }
                                                else
                                                {
                                                    partner.Code = getnewcode[0];
                                                }
                                            }
                                        }
                                    }
                                    // Both the id and the loaded class object are set before
                                    // Update is called.
                                    partner.IdpartnerClass = RefId;
                                    partner.PartnerClass = newpartnerClass;
                                    try
                                    {
                                        partnerService.Update(partner);
                                        noErrorCount++;
                                    }
                                    catch (BusinessException ex)
                                    {
                                        string errorMsg = ExceptionHandlerEngine.GetMessage(ex);
                                        strErrorMsg += "[" + HttpUtility.HtmlEncode(partner.Name) + "]" + errorMsg + "<br/>";
                                        haveError = true;
                                        errorCount++;
                                        continue;
                                    }
                                }
                            }
                            // This break leaves the switch, skipping the Validate fallback that
                            // follows.
                            useupdateService = false;
                            break;
                        }
                    }
                    // This fallback runs when codes don't depend on class. RefId becomes "0@<class
                    // id>", for example "0@123", and only Validate is called here; its tables
                    // drive the result message.
                    RefId = currvtcode + "@" + RefId;
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdPartnerClass", RefId, searchSql, "AA_PartnerEntity");
                    break;
                case 5://所属地区
                    // currvtcode was declared in the class case and is reset to "0" here.
                    currvtcode = "0";
                    if (myVtDto.IsAutoCreate)
                    {
                        // District changes follow the same pattern with the AA04 segment.
                        // newdistrict can be null; the comparison and the code lookup below handle
                        // that case as clearing the district.
                        if ((myVtDto.Prefixion1 != null && myVtDto.Prefixion1 == "AA04") || (myVtDto.Prefixion2 != null && myVtDto.Prefixion2 == "AA04") || (myVtDto.Prefixion3 != null && myVtDto.Prefixion3 == "AA04"))
                        {
                            reGenCodeWithPartnerType = true;
                            IDistrictService districtService = ServiceFactory.getService() as IDistrictService;
                            DistrictDTO newdistrict = new DistrictDTO();
                            newdistrict = districtService.FindById(RefId);

                            partnerList = partnerService.FindListWithUnAuditPartner(searchSql);

                            foreach (PartnerDTO partner in partnerList)
                            {
                                // A partner is changed when exactly one of the old and new
                                // districts is null, or when both exist and their ids differ as
                                // case-insensitive text.
                                if ((partner.District == null && newdistrict != null) || (partner.District != null && newdistrict == null)
                                    || (partner.District != null && newdistrict != null && partner.District.ID.ToString().ToLower() != newdistrict.ID.ToString().ToLower()))
                                {
                                    string haschanged = "0";
                                    if (partner.GetDynamicFieldValue("HasEverChanged") != null)
                                    {
                                        if (partner.GetDynamicFieldValue("HasEverChanged").ToString() == "1")
                                        {
                                            haschanged = "1";
                                        }
                                    }
                                    if (reGenCodeWithPartnerType && haschanged == "0")
                                    {
                                        string partnerClassCode = string.Empty;
                                        string districtCode = string.Empty;
                                        string partnerTypeCode = string.Empty;

                                        if (partner.PartnerClass != null)
                                        {
                                            partnerClassCode = partner.PartnerClass.Code;
                                        }
                                        if (partner.District != null)
                                        {
                                            districtCode = partner.District.Code;
                                        }
                                        if (partner.PartnerType != null)
                                        {
                                            partnerTypeCode = partner.PartnerType.Code;
                                        }
                                        string[] getnewcode = new string[2];
                                        if (!partnerService.IsUsed(partner))
                                        {
                                            //如果newdistrict==null  那新编码就是"",其他情况拿入参的CODE
                                            string newdistrictCode = newdistrict == null ? string.Empty : newdistrict.Code;
                                            // When the new district is null, an empty string is
                                            // passed as the new district code.
                                            getnewcode = GetVoucherNewCodeOnModifyingDateOrBizCode(partnerClassCode, newdistrictCode, partnerTypeCode, partnerClassCode, districtCode, partnerTypeCode, partner.Code);

                                            if (getnewcode != null)
                                            {
                                                if (getnewcode[0] == "OutOfMaxLength" || getnewcode[0] == null)
                                                {
                                                    strErrorMsg += "[" + HttpUtility.HtmlEncode(partner.Name) + "]" + getnewcode[1] + "<BR>";
                                                    haveError = true;
                                                    errorCount++;
                                                    continue;

                                                }
                                                else
                                                {
                                                    partner.Code = getnewcode[0];
                                                }
                                            }
                                        }
                                    }
                                    partner.Iddistrict = RefId;
                                    partner.District = newdistrict;
                                    try
                                    {
                                        partnerService.Update(partner);
                                    }
                                    catch (BusinessException ex)
                                    {
                                        string errorMsg = ExceptionHandlerEngine.GetMessage(ex);
                                        strErrorMsg += "[" + HttpUtility.HtmlEncode(partner.Name) + "]" + errorMsg + "<BR>";
                                        haveError = true;
                                        errorCount++;
                                        continue;
                                    }

                                }
                            }
                            useupdateService = false;
                            break;
                        }
                    }
                    RefId = currvtcode + "@" + RefId;
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdDistrict", RefId, searchSql, "AA_PartnerEntity");
                    break;
                case 6://价格等级
                    // Enum-valued fields pass EnumItemId, the selected enum item id, instead of
                    // RefId.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "PriceGrade", EnumItemId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("PriceGrade", EnumItemId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 7://销售信控额度
                    // GetFormulaValue turns formulaId and decimalValue into an operator-prefixed
                    // text such as "+100" or "=null". The service receives that text as the new
                    // SaleCreditLine value.
                    string locDecimalValueWithOperator = GetFormulaValue();
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "SaleCreditLine", locDecimalValueWithOperator, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("SaleCreditLine", locDecimalValueWithOperator, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 8://含税采购价
                    // Boolean fields map the selected item id: "40" gives "1" and any other id
                    // gives "0". The same mapping is used for the disabled flag, the photo flags,
                    // SellCustomer, RunShop, IsAutoCancel and Bool user-defined items.
                    string ipctp = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        ipctp = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IsContainTaxOnPurchase", ipctp, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IsContainTaxOnPurchase", ipctp, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 9://采购税率
                    EnumItem newtaxrate = myEnumService.getEnumItem(EnumItemId);
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "TaxRate", EnumItemId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("TaxRate", EnumItemId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 10://是否停用
                    string disable = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        disable = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "Disabled", disable, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("Disabled", disable, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 42://再次拜访是否需要拍照
                    string isNeedCheckInPhoto = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        isNeedCheckInPhoto = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IsNeedCheckInPhoto", isNeedCheckInPhoto, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IsNeedCheckInPhoto", isNeedCheckInPhoto, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 43://是否需要理货拍照
                    string isNeedLyPhoto = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        isNeedLyPhoto = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IsNeedLyHuoPhoto", isNeedLyPhoto, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IsNeedLyHuoPhoto", isNeedLyPhoto, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 44://是否需要活动拍照
                    string isNeedPromotionPhoto = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        isNeedPromotionPhoto = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IsNeedPromotionPhoto", isNeedPromotionPhoto, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IsNeedPromotionPhoto", isNeedPromotionPhoto, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 45://是否需要竞品拍照
                    string isNeedCompetitorPhoto = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        isNeedCompetitorPhoto = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IsNeedCompetitorPhoto", isNeedCompetitorPhoto, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IsNeedCompetitorPhoto", isNeedCompetitorPhoto, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 46://拜访频率
                    // Visit frequency and check-in scope use the same operator text as the credit
                    // line.
                    string locVisitFrequency = GetFormulaValue();
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "VisitFrequency", locVisitFrequency, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("VisitFrequency", locVisitFrequency, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 47://签到范围
                    string locCheckinScope = GetFormulaValue();
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "CheckinScope", locCheckinScope, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("CheckinScope", locCheckinScope, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                #endregion
                #region 固定取得RefId类型
                // The cases in this group pass RefId as it is. For the text fields Coordinate,
                // VisitAddress, InvoiceAddress and InvoicePhone, an empty input became an empty
                // RefId, so the field is written empty.
                case 11:
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "idMarketingOrgan", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("idMarketingOrgan", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 12://是否销售客户
                    string sellCus = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        sellCus = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "SellCustomer", sellCus, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("SellCustomer", sellCus, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 13://销售折扣管理销售组织
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "idPmarketingOrgan", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("idPmarketingOrgan", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 14://建档日期
                    // The creation date also travels as RefId text.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "MadeRecordDate", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("MadeRecordDate", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 16:
                    // The customer type is written by enum item id.
                    EnumItem newCustomerTypeEnum = myEnumService.getEnumItem(EnumItemId);
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "CustomerType", EnumItemId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("CustomerType", EnumItemId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 17:
                    string locRunShop = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        locRunShop = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "RunShop", locRunShop, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("RunShop", locRunShop, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 18:
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "Coordinate", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("Coordinate", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 21:
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "VisitAddress", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("VisitAddress", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 22:
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "InvoiceAddress", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("InvoiceAddress", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 23:
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "InvoicePhone", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("InvoicePhone", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                #endregion
                #region 结算业务处理
                case 35:
                case 36://付款结算
                    // Settlement cases write two fields at once. RefId holds "settle style,bank
                    // account", each part an id or "null". "null,null" clears both, while a
                    // half-filled pair was already rejected by CheckParaCompleted.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdDefaultSettleStyleOfPayment,IdDefaultBankAccountOfPayment", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IdDefaultSettleStyleOfPayment,IdDefaultBankAccountOfPayment", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 37://付款发票
                    // When nothing was chosen, the invoice type cases receive the literal "null"
                    // as EnumItemId.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "DefaultInvoiceTypeOfPayment", EnumItemId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("DefaultInvoiceTypeOfPayment", EnumItemId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 38:
                case 39://收款结算
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdDefaultSettleStyleOfReceive,IdDefaultBankAccountOfReceive", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IdDefaultSettleStyleOfReceive,IdDefaultBankAccountOfReceive", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 40://收款发票
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "DefaultInvoiceTypeOfReceive", EnumItemId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("DefaultInvoiceTypeOfReceive", EnumItemId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 41://发生交易后自动转变为客商
                    string IsAutoCancel = "0";
                    if (EnumItemId.ToUpper() == "40")
                    {
                        IsAutoCancel = "1";
                    }
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IsAutoCancel", IsAutoCancel, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IsAutoCancel", IsAutoCancel, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                #endregion
                #region ## MC09 物流设置
                case 54://物流结算类型
                    // The logistics settle type is passed by enum id and the logistics network by
                    // reference id.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "LogisticsSettleStyle", EnumItemId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("LogisticsSettleStyle", EnumItemId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 55://物流网点
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "IdLogisticsNetwork", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("IdLogisticsNetwork", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                #endregion
                case 56://是否允许快速收款
                    // Receive mode is passed by enum id; the labour price type is passed as RefId
                    // text.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "ReceiveMode", EnumItemId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("ReceiveMode", EnumItemId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                case 57://劳务工价类型
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "CustomerLabourPriceType", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("CustomerLabourPriceType", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                #region 拜访路线的处理
                // Routes travel as "id,code,name" entries joined by ';', built in
                // CheckParaCompleted, and are stored as SavedRoutes.
                case 48:
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "SavedRoutes", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("SavedRoutes", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;

                case 49://拍照配置;
                    // Photo types are saved per partner through UpdatePartnerReGenPhotoTypes using
                    // the same "id,code,name;..." text. No change comparison is made, so every
                    // matched partner is rewritten.
                    partnerList = partnerService.FindListWithUnAuditPartner(searchSql);
                    foreach (PartnerDTO partner in partnerList)
                    {

                        try
                        {
                            partner.PartnerPhotoTypeDTOsStr = RefId;//用于处理DTO的对照
                            partnerService.UpdatePartnerReGenPhotoTypes(partner);
                        }
                        catch (BusinessException ex)
                        {
                            string errorMsg = ExceptionHandlerEngine.GetMessage(ex);
                            strErrorMsg += "[" + HttpUtility.HtmlEncode(partner.Name) + "]" + errorMsg + "<BR>";
                            haveError = true;
                            errorCount++;
                        }
                    }
                    useupdateService = false;
                    break;
                #endregion
                #region 自定义项
                case 19:
                    // The field name is the enum code of the selected item, looked up through
                    // enumitemIDCodes. The value form depends on selectedControltype recorded by
                    // CheckParaCompleted; unknown types update nothing.
                    string itemName = enumitemIDCodes[WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString()];
                    switch (selectedControltype)
                    {
                        case "Bool":
                            {
                                string boolValue = "0";
                                if (EnumItemId.ToUpper() == "40")
                                {

                                    boolValue = "1";
                                }
                                tbReturn = _updateValidate.Validate(new PartnerDTO(), itemName, boolValue, searchSql, "AA_PartnerEntity");
                                if (tbReturn[0].Count > 0)
                                {
                                    _updateValidate.Update(itemName, boolValue, tbReturn[0], "AA_PartnerEntity");
                                }
                                break;
                            }
                        case "Decimal":
                        case "Int":
                            {
                                // Decimal and Int user-defined fields send operator text from
                                // GetFormulaValue.
                                string formulaValue = GetFormulaValue();
                                tbReturn = _updateValidate.Validate(new PartnerDTO(), itemName, formulaValue, searchSql, "AA_PartnerEntity");
                                if (tbReturn[0].Count > 0)
                                {
                                    _updateValidate.Update(itemName, formulaValue, tbReturn[0], "AA_PartnerEntity");
                                }
                                break;
                            }
                        case "DateTime":
                        case "DTO":
                        case "Enum":
                        case "String":
                        case "DTOProp":
                            {
                                // Date, reference, enum and text user-defined fields send RefId,
                                // which is empty when nothing was typed.
                                tbReturn = _updateValidate.Validate(new PartnerDTO(), itemName, RefId, searchSql, "AA_PartnerEntity");
                                if (tbReturn[0].Count > 0)
                                {
                                    _updateValidate.Update(itemName, RefId, tbReturn[0], "AA_PartnerEntity");
                                }
                                break;
                            }
                        default:
                            break;

                    }
                    break;
                #endregion
                #region 合作设置
                case 50:
                    // RefId holds "opposite system:business type", joined with ':' in
                    // CheckParaCompleted.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "CollaborationSetting", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("CollaborationSetting", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
                #endregion
                case 51:
                    // The expiry date travels as RefId text, which is empty when the date was
                    // cleared.
                    tbReturn = _updateValidate.Validate(new PartnerDTO(), "ExpriteDate", RefId, searchSql, "AA_PartnerEntity");
                    if (tbReturn[0].Count > 0)
                    {
                        _updateValidate.Update("ExpriteDate", RefId, tbReturn[0], "AA_PartnerEntity");
                    }
                    break;
            }
            // These two service calls run after every case, whether or not anything changed.
            // ArchivesCreated is given an empty id list.
            IEventBusService eventService = ServiceFactory.getService() as IEventBusService;
            eventService.PublishCommittedEvent();

            IHoldRowAuthService rowAuthP = ServiceFactory.getService() as IHoldRowAuthService;
            rowAuthP.ArchivesCreated(typeof(Ufida.T.AA.DTO.PartnerDTO).Name, new List<int>() { });
            // The summary depends on the path. Service cases report the counts of tbReturn[0] and
            // tbReturn[1] and one line per failed row. Loop cases report noErrorCount, errorCount
            // and the collected messages.
            if (useupdateService)
            {
                // The service path counts as an error only when tbReturn[1] has rows. Each row
                // supplies Name, ErrorCode (a resource key) and an optional OperatingValue
                // formatted into that resource; a row with Name "A" and ErrorCode K gives
                // "[A]：<text of K>".
                if (tbReturn[1] != null && tbReturn[1].Count > 0)
                {
                    strError = string.Format(this.GetGlobalResourceObject("AA", "AA_BatchUpdate_Result").ToString(), tbReturn[0].Count.ToString(), tbReturn[1].Count.ToString()) + "<br/>";
                    strError += this.GetGlobalResourceObject("AA", "AA_BatchUpdate_ErrorListTitle").ToString() + "<br/>";
                    foreach (DataRow rw in tbReturn[1])
                    {
                        if (rw["OperatingValue"] != null)
                        {
                            strError += "[" + HttpUtility.HtmlEncode(rw["Name"].ToString()) + "]：" + string.Format(this.GetGlobalResourceObject("AA", rw["ErrorCode"].ToString()).ToString(), HttpUtility.HtmlEncode(rw["OperatingValue"].ToString())) + "<br/>";
                        }
                        else
                        {
                            strError += "[" + HttpUtility.HtmlEncode(rw["Name"].ToString()) + "]：" + this.GetGlobalResourceObject("AA", rw["ErrorCode"].ToString()) + "<br/>";
                        }
                    }
                    haveError = true;
                }
            }
            else
            {
                // In the loop path the summary is always built, but it is shown only when
                // haveError is true.
                strError = string.Format(this.GetGlobalResourceObject("AA", "AA_BatchUpdate_Result").ToString(), noErrorCount.ToString(), errorCount.ToString()) + "<br/>";
                strError += this.GetGlobalResourceObject("AA", "AA_BatchUpdate_ErrorListTitle").ToString() + "<br/>";
                strError += strErrorMsg;
            }
            //存在错误
            if (haveError)
            {
                // The whole summary is JavaScript-string encoded once here. Names were
                // HTML-encoded one by one, but the messages may contain quotes or line breaks.
                strError = HttpUtility.JavaScriptStringEncode(strError);
                ClientScript.RegisterStartupScript(this.GetType(), "ddd", "MessageBox.Alert('d','" + strError + "',WindowsClose);", true);
                if (UpdateItem != null)
                {
                    UpdateItem.Value = string.Empty;
                }
            }
            else
            {
                // With no errors, the success text is replaced by a "no data" message when nothing
                // was matched. That means both tables are empty in the service path, or
                // partnerList is empty in the loop path.
                if ((useupdateService && tbReturn[0].Count == 0 && tbReturn[1].Count == 0) || (!useupdateService && partnerList.Count == 0))
                {
                    Msg = this.GetGlobalResourceObject("AA", "AA_BatchUpdate_NoData").ToString();
                }
                // The success and summary alerts pass WindowsClose as the callback, unlike the
                // input-check alerts.
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + Msg + "',WindowsClose);", true);
                if (UpdateItem != null)
                {
                    UpdateItem.Value = string.Empty;
                }
            }
        }
        catch (Exception ee)
        {
            // Any exception not handled above, including failures from the services, parsing and
            // key lookups, ends as an encoded alert. This handler contains no rollback, so
            // partners saved before the failure stay saved.
            string result = ExceptionHandlerEngine.GetMessage(ee);
            ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + HttpUtility.JavaScriptStringEncode(result) + "');", true);
        }
    }
    #endregion

    #region 方法

    /// <summary>
    /// 获得当前公式
    /// </summary>
    protected string GetFormulaValue()
    {
        // Maps formulaId to an operator: "57" gives +, "113" gives -, "407" gives *, "43" gives /
        // and "699" gives =. For "113" with decimalValue 5 the result is "-5". "699" with an empty
        // input gives "=null", and any other id returns an empty string.
        string locDecimalValueWithOperator = string.Empty;
        if (formulaId.ToUpper() == "57")
        {
            locDecimalValueWithOperator = "+" + decimalValue.ToString();
        }
        else if (formulaId.ToUpper() == "113")
        {
            locDecimalValueWithOperator = "-" + decimalValue.ToString();
        }
        else if (formulaId.ToUpper() == "407")
        {
            locDecimalValueWithOperator = "*" + decimalValue.ToString();
        }
        else if (formulaId.ToUpper() == "43")
        {
            locDecimalValueWithOperator = "/" + decimalValue.ToString();
        }
        else if (formulaId.ToUpper() == "699")
        {
            // The emptiness test reads the posted field directly rather than decimalValue.
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == (object)string.Empty)
            {
                locDecimalValueWithOperator = "=" + "null";
            }
            else
            {
                locDecimalValueWithOperator = "=" + decimalValue.ToString();
            }
        }
        return locDecimalValueWithOperator;
    }

    /// <summary>
    /// 检查除数是否为0的除法
    /// </summary>
    protected bool CheckCalcError()
    {
        bool result = false;
        #region 处理包含控制选项需要检测是否空的情况
        // Applies only to item "692", VisitFrequency, CheckinScope and decimal user-defined items.
        // For these, choosing formula "43" with a posted value that parses to 0 returns false;
        // every other combination passes.
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("692")
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals(enumitemCodeIDs["VisitFrequency"])
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals(enumitemCodeIDs["CheckinScope"])
            || IsUserDefine(WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString(), enumitemCodeIDs, true))
        {
            if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() == "43")
            {
                // An unparsable value makes decimal.Parse throw, and the caller's catch reports
                // it.
                decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
                //除数为0
                if (decimalValue == 0)
                {
                    return result;
                }
            }
        }
        #endregion
        return true;
    }

    /// <summary>
    /// 判断一个内容是否为用户自定义项
    /// </summary>
    /// <param name="value">判断内容</param>
    /// <param name="enumitemCodeIDs">枚举名称</param>
    /// <param name="isOnlyDec">是否只是数字类型</param>
    /// <returns>结果</returns>
    private bool IsUserDefine(string value, Dictionary<string, string> enumitemCodeIDs, bool isOnlyDec)
    {
        // Matches the given item id against the partner user-defined fields listed by
        // GetUserDefineFieldsList. With isOnlyDec true, only field names containing "defdecm" are
        // considered.
        IList<string> userDefineList;
        INewUserDefineFieldsService newUDService = ServiceFactory.getService() as INewUserDefineFieldsService;
        userDefineList = newUDService.GetUserDefineFieldsList("Partner", "PartnerDTO", UserDefineFieldsEnum.Char);
        foreach (var item in userDefineList)
        {
            if (!isOnlyDec || item.IndexOf("defdecm") >= 0)
            {
                // Each field name is looked up as a code in the passed map, so every listed field
                // must exist there or the lookup throws.
                if (value == enumitemCodeIDs[item])
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 检查当前批量修改，是否都按需要填完了，都填的话返回true,否则返回false
    /// </summary>
    /// <param name="enumitemIDCodes">单据科目Code与ID</param>
    /// <returns>结果</returns>
    protected bool CheckParaCompleted(Dictionary<string, string> enumitemIDCodes)
    {
        // Walks an else-if chain on the selected item id, and the first matching branch wins. That
        // branch sets UpdateItemNum and copies the control value into EnumItemId, RefId,
        // decimalValue with formulaId, or selectedControltype. false means incomplete input, with
        // ErrName or hasEnumError giving the reason. true can also mean a value was left empty on
        // purpose, which CheckMustRecordForVoucherControls judges later.
        bool result = false;
        string updateItem = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        // No item chosen fails at once, before UpdateItemNum is set.
        if (updateItem == string.Empty)
        {
            return result;
        }
        if (updateItem == "691")
        {//往来单位类型
            UpdateItemNum = 0;
            if (WebVoucher1.getLabelControlByID("EnumPartnerType").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("EnumPartnerType").Value.ToString();
        }
        else if (updateItem == "687")//结算往来单位
        {
            UpdateItemNum = 1;
            if (WebVoucher1.getLabelControlByID("SettlementPartner").Value.ToString() == string.Empty)
            {
                return result;
            }
            RefId = WebVoucher1.getLabelControlByID("SettlementPartner").Value.ToString();
        }
        else if (updateItem == "690")//所属部门
        {
            UpdateItemNum = 2;
            // The department, salesperson, district, price grade and tax rate branches accept an
            // empty value. RefId or EnumItemId then keeps its initial empty string, which clears
            // the field unless the voucher marks it as required.
            if (!string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("Department").Value.ToString()))
            {
                RefId = WebVoucher1.getLabelControlByID("Department").Value.ToString();
            }
        }
        else if (updateItem == "693")//销售员
        {
            UpdateItemNum = 3;
            if (!string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("Person").Value.ToString()))
            {
                RefId = WebVoucher1.getLabelControlByID("Person").Value.ToString();
            }
        }
        else if (updateItem == "685")//往来单位类别
        {
            UpdateItemNum = 4;
            if (WebVoucher1.getLabelControlByID("PartnerClass").Value.ToString() == string.Empty)
            {
                return result;
            }
            RefId = WebVoucher1.getLabelControlByID("PartnerClass").Value.ToString();
        }
        else if (updateItem == "694")//所属地区
        {
            UpdateItemNum = 5;
            if (!string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("District").Value.ToString()))
            {
                RefId = WebVoucher1.getLabelControlByID("District").Value.ToString();
            }
        }
        else if (updateItem == "688")//价格等级
        {
            UpdateItemNum = 6;
            EnumItemId = WebVoucher1.getLabelControlByID("EnumPriceGrade").Value.ToString();
        }
        else if (updateItem == "692")//销售信控额度
        {
            UpdateItemNum = 7;
            // For numeric items, an empty value is allowed only with formula "699". decimalValue
            // then becomes null and GetFormulaValue later yields "=null". With a value,
            // decimal.Parse reads it, e.g. "12.5" gives 12.5; non-numeric text throws.
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
            {
                if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() != "699")
                {
                    return result;
                }
            }

            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value != null && WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() != string.Empty)
            {
                decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
            }
            else
            {
                decimalValue = null;
            }
            if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() == null)
            {
                return result;
            }
            // formulaId is stored upper-cased for GetFormulaValue and CheckCalcError.
            formulaId = WebVoucher1.getLabelControlByID("Formula").Value.ToString().ToUpper();
        }
        else if (updateItem == "689")//含税采购价
        {
            UpdateItemNum = 8;
            if (WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString() == string.Empty)
            {
                return result;
            }
            // The purchase-price-with-tax flag reads its yes/no value from the EnumDisabled
            // control, like the disabled flag below.
            EnumItemId = WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString();
        }
        else if (updateItem == "695")//采购税率
        {
            UpdateItemNum = 9;
            if (WebVoucher1.getLabelControlByID("TaxRate").Value != null && !string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("TaxRate").Value.ToString()))
            {
                EnumItemId = WebVoucher1.getLabelControlByID("TaxRate").Value.ToString();
            }
        }
        else if (updateItem == "686")//是否停用
        {
            UpdateItemNum = 10;
            if (WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString();
        }
        else if (updateItem == "1499")//客户类型
        {
            UpdateItemNum = 16;
            if (WebVoucher1.getLabelControlByID("CustomerType").Value == null || WebVoucher1.getLabelControlByID("CustomerType").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("CustomerType").Value.ToString();
        }
        else if (updateItem == "1500")//自营门店
        {
            UpdateItemNum = 17;
            if (WebVoucher1.getLabelControlByID("RunShop").Value == null || WebVoucher1.getLabelControlByID("RunShop").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("RunShop").Value.ToString();
        }
        else if (updateItem == enumitemCodeIDs["Coordinate"])//串
        {
            // This branch and the next three take text values; a null control value becomes an
            // empty RefId, so the field is cleared.
            UpdateItemNum = 18;
            if (WebVoucher1.getLabelControlByID("Coordinate").Value == null)
            {
                RefId = string.Empty;
            }
            else
            {
                RefId = WebVoucher1.getLabelControlByID("Coordinate").Value.ToString();
            }
        }
        else if (updateItem == enumitemCodeIDs["VisitAddress"])
        {
            UpdateItemNum = 21;
            if (WebVoucher1.getLabelControlByID("VisitAddress").Value == null)
            {
                RefId = string.Empty;
            }
            else
            {
                RefId = WebVoucher1.getLabelControlByID("VisitAddress").Value.ToString();
            }
        }
        else if (updateItem == enumitemCodeIDs["InvoiceAddress"])
        {
            UpdateItemNum = 22;
            if (WebVoucher1.getLabelControlByID("InvoiceAddress").Value == null)
            {
                RefId = string.Empty;
            }
            else
            {
                RefId = WebVoucher1.getLabelControlByID("InvoiceAddress").Value.ToString();
            }
        }
        else if (updateItem == enumitemCodeIDs["InvoicePhone"])
        {
            UpdateItemNum = 23;
            if (WebVoucher1.getLabelControlByID("InvoicePhone").Value == null)
            {
                RefId = string.Empty;
            }
            else
            {
                RefId = WebVoucher1.getLabelControlByID("InvoicePhone").Value.ToString();
            }
        }
        else if (enumitemIDCodes[updateItem] == "DefaultSettleStyleOfPayment"
            || enumitemIDCodes[updateItem] == "DefaultBankAccountOfPayment")//付款结算
        {
            // Settlement style and bank account are combined into "style,account", with "null" for
            // an empty part. Both empty gives "null,null", which clears both. Exactly one empty,
            // e.g. "5,null", sets ErrName to the payment pairing message and fails.
            UpdateItemNum = 35;
            string result1 = string.Empty;
            if (WebVoucher1.getLabelControlByID("DefaultSettleStyleOfPayment").Value == null || WebVoucher1.getLabelControlByID("DefaultSettleStyleOfPayment").Value.ToString() == string.Empty)
            {
                result1 = "null";
            }
            else
            {
                result1 += WebVoucher1.getLabelControlByID("DefaultSettleStyleOfPayment").Value.ToString();
            }

            if (WebVoucher1.getLabelControlByID("DefaultBankAccountOfPayment").Value == null || WebVoucher1.getLabelControlByID("DefaultBankAccountOfPayment").Value.ToString() == string.Empty)
            {
                result1 += ",null";
            }
            else
            {
                result1 += "," + WebVoucher1.getLabelControlByID("DefaultBankAccountOfPayment").Value.ToString();
            }
            if (result1 != "null,null")
            {
                if (result1.StartsWith("null,") || result1.EndsWith(",null"))
                {
                    ErrName = "AA_Partner_DefaultBankAccountAndSettleStyle_00002";
                    return result;
                }
            }
            RefId = result1;


        }
        else if (enumitemIDCodes[updateItem] == "DefaultInvoiceTypeOfPayment")//付款发票
        {
            // An empty invoice type becomes the literal "null", which the service receives as the
            // enum value.
            UpdateItemNum = 37;
            string result1 = string.Empty;
            if (WebVoucher1.getLabelControlByID("DefaultInvoiceTypeOfPayment").Value == null || WebVoucher1.getLabelControlByID("DefaultInvoiceTypeOfPayment").Value.ToString() == string.Empty)
            {
                result1 = "null";
            }
            else
            {
                result1 = WebVoucher1.getLabelControlByID("DefaultInvoiceTypeOfPayment").Value.ToString();

            }
            EnumItemId = result1;
        }
        else if (enumitemIDCodes[updateItem] == "DefaultSettleStyleOfReceive"
            || enumitemIDCodes[updateItem] == "DefaultBankAccountOfReceive")//收款结算
        {
            // The receive-side settlement pair follows the same pairing rule, with its own error
            // resource.
            UpdateItemNum = 38;
            string result1 = string.Empty;
            if (WebVoucher1.getLabelControlByID("DefaultSettleStyleOfReceive").Value == null || WebVoucher1.getLabelControlByID("DefaultSettleStyleOfReceive").Value.ToString() == string.Empty)
            {
                result1 = "null";
            }
            else
            {
                result1 += WebVoucher1.getLabelControlByID("DefaultSettleStyleOfReceive").Value.ToString();
            }

            if (WebVoucher1.getLabelControlByID("DefaultBankAccountOfReceive").Value == null || WebVoucher1.getLabelControlByID("DefaultBankAccountOfReceive").Value.ToString() == string.Empty)
            {
                result1 += ",null";
            }
            else
            {
                result1 += "," + WebVoucher1.getLabelControlByID("DefaultBankAccountOfReceive").Value.ToString();
            }
            if (result1 != "null,null")
            {
                if (result1.StartsWith("null,") || result1.EndsWith(",null"))
                {
                    ErrName = "AA_Partner_DefaultBankAccountAndSettleStyle_00001";
                    return result;
                }
            }
            RefId = result1;
        }
        else if (enumitemIDCodes[updateItem] == "DefaultInvoiceTypeOfReceive")//收款发票
        {
            UpdateItemNum = 40;
            string result1 = string.Empty;
            if (WebVoucher1.getLabelControlByID("DefaultInvoiceTypeOfReceive").Value == null || WebVoucher1.getLabelControlByID("DefaultInvoiceTypeOfReceive").Value.ToString() == string.Empty)
            {
                result1 = "null";
            }
            else
            {
                result1 = WebVoucher1.getLabelControlByID("DefaultInvoiceTypeOfReceive").Value.ToString();

            }
            EnumItemId = result1;

        }
        else if (enumitemIDCodes[updateItem] == "EnumIsAutoCancel")//发生交易后自动转变为客商
        {
            UpdateItemNum = 41;
            // An empty choice for the auto-convert flag fails, since the flag has no cleared state
            // here.
            if (WebVoucher1.getLabelControlByID("EnumIsAutoCancel").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("EnumIsAutoCancel").Value.ToString();

        }
        else if (updateItem == enumitemCodeIDs["IsNeedCheckInPhoto"])
        {
            // The four photo flags reuse the EnumDisabled yes/no control for their value, and each
            // must be filled.
            UpdateItemNum = 42;
            if (WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString();
        }
        else if (updateItem == enumitemCodeIDs["IsNeedLyHuoPhoto"])
        {
            UpdateItemNum = 43;
            if (WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString();
        }
        else if (updateItem == enumitemCodeIDs["IsNeedPromotionPhoto"])
        {
            UpdateItemNum = 44;
            if (WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString();
        }
        else if (updateItem == enumitemCodeIDs["IsNeedCompetitorPhoto"])
        {
            UpdateItemNum = 45;
            if (WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString() == string.Empty)
            {
                return result;
            }
            EnumItemId = WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString();
        }
        else if (updateItem == enumitemCodeIDs["VisitFrequency"])//拜访时间间隔 和 结算的计算方式一致
        {
            // VisitFrequency and CheckinScope share the credit-line numeric rules. A value is
            // needed unless the formula is "699", and decimalValue is null when the input is
            // empty.
            UpdateItemNum = 46;
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
            {
                if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() != "699")
                {
                    return result;
                }
            }

            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value != null && WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() != string.Empty)
            {
                decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
            }
            else
            {
                decimalValue = null;
            }
            if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() == null)
            {
                return result;
            }
            formulaId = WebVoucher1.getLabelControlByID("Formula").Value.ToString().ToUpper();
        }
        else if (updateItem == enumitemCodeIDs["CheckinScope"])
        {
            UpdateItemNum = 47;
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
            {
                if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() != "699")
                {
                    return result;
                }
            }

            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value != null && WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() != string.Empty)
            {
                decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
            }
            else
            {
                decimalValue = null;
            }
            if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() == null)
            {
                return result;
            }
            formulaId = WebVoucher1.getLabelControlByID("Formula").Value.ToString().ToUpper();
        }
        #region MC09 物流设置
        else if (updateItem == enumitemCodeIDs["Route"])
        {
            UpdateItemNum = 48;
            // The route picker returns an ArrayList of DTOs. Each becomes "ID,Code,Name" and
            // entries are joined by ';', so two routes give "1,R1,North;2,R2,South". An empty
            // picker leaves RefId empty.
            if (WebVoucher1.getLabelControlByID("Route").Value != null && WebVoucher1.getLabelControlByID("Route").Value.ToString() != string.Empty)
            {

                System.Collections.ArrayList arrDepartment = WebVoucher1.getLabelControlByID("Route").Value as System.Collections.ArrayList;
                string value = string.Empty;
                for (int i = 0; i < arrDepartment.Count; i++)
                {
                    value += (arrDepartment[i] as DTO).ID + "," + (arrDepartment[i] as DTO).Code + "," + (arrDepartment[i] as DTO).Name;
                    if (i < arrDepartment.Count - 1)
                    {
                        value += ";";
                    }
                }
                RefId = value;
            }
        }
        else if (updateItem == enumitemCodeIDs["LogisticsSettleStyle"])//物流结算类型
        {
            // The logistics items and receive mode accept an empty value and leave the id field
            // unchanged in that case.
            UpdateItemNum = 54;
            if (WebVoucher1.getLabelControlByID("LogisticsSettleStyle").Value != null && !string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("LogisticsSettleStyle").Value.ToString()))
            {
                EnumItemId = WebVoucher1.getLabelControlByID("LogisticsSettleStyle").Value.ToString();
            }
        }
        else if (updateItem == enumitemCodeIDs["LogisticsNetwork"])//物流网点
        {
            UpdateItemNum = 55;
            if (WebVoucher1.getLabelControlByID("LogisticsNetwork").Value != null && !string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("LogisticsNetwork").Value.ToString()))
            {
                RefId = WebVoucher1.getLabelControlByID("LogisticsNetwork").Value.ToString();
            }
        }
        else if (updateItem == enumitemCodeIDs["ReceiveMode"])//是否允许快速收款    
        {
            UpdateItemNum = 56;
            if (WebVoucher1.getLabelControlByID("ReceiveMode").Value != null && !string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("ReceiveMode").Value.ToString()))
            {
                EnumItemId = WebVoucher1.getLabelControlByID("ReceiveMode").Value.ToString();
            }
        }
        else if (updateItem == enumitemCodeIDs["CustomerLabourPriceType"])//劳务工价类型    
        {
            UpdateItemNum = 57;
            if (WebVoucher1.getLabelControlByID("CustomerLabourPriceType").Value == null)
            {
                RefId = string.Empty;
            }
            else
            {
                RefId = WebVoucher1.getLabelControlByID("CustomerLabourPriceType").Value.ToString();
            }
        }
        else if (updateItem == enumitemCodeIDs["PartnerPhotoTypeDTOs"])//拍照配置    
        {
            // Photo types use the same "ID,Code,Name;..." encoding as routes.
            UpdateItemNum = 49;
            if (WebVoucher1.getLabelControlByID("PartnerPhotoTypeDTOs").Value != null && WebVoucher1.getLabelControlByID("PartnerPhotoTypeDTOs").Value.ToString() != string.Empty)
            {

                System.Collections.ArrayList arrDepartment = WebVoucher1.getLabelControlByID("PartnerPhotoTypeDTOs").Value as System.Collections.ArrayList;
                string value = string.Empty;
                for (int i = 0; i < arrDepartment.Count; i++)
                {
                    value += (arrDepartment[i] as DTO).ID + "," + (arrDepartment[i] as DTO).Code + "," + (arrDepartment[i] as DTO).Name;
                    if (i < arrDepartment.Count - 1)
                    {
                        value += ";";
                    }
                }
                RefId = value;
            }
        }
        #endregion
        #region 自定义项Control的判断处理
        else if (IsUserDefine(updateItem, enumitemCodeIDs, false))
        {
            // User-defined fields are tried only after all fixed items. GetUserDefineItemDataType
            // is called with the item's enum code, and its FieldType is kept in
            // selectedControltype for the switch in the click handler.
            UpdateItemNum = 19;
            //是否自定义项
            string itemName = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
            //取得自定义项的控件类型
            UserDefineItemInfo userDefineItem = (UserDefineItemInfo)this.GetUserDefineItemDataType(enumitemIDCodes[itemName]);
            selectedControltype = userDefineItem.FieldType;
            switch (selectedControltype)
            {
                case "Bool":
                    if (WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString() == string.Empty)
                    {
                        return result;
                    }
                    // Bool user-defined fields reuse the EnumDisabled yes/no control and must be
                    // filled.
                    EnumItemId = WebVoucher1.getLabelControlByID("EnumDisabled").Value.ToString();
                    break;
                case "Decimal":
                case "Int":
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
                    {
                        if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() != "699")
                        {
                            return result;
                        }
                    }
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value != null && WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() != string.Empty)
                    {
                        decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
                    }
                    else
                    {
                        decimalValue = null;
                    }
                    if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() == null)
                    {
                        return result;
                    }
                    formulaId = WebVoucher1.getLabelControlByID("Formula").Value.ToString().ToUpper();
                    break;
                case "Enum":
                    // Empty text is copied to RefId, which clears the field. Otherwise the text
                    // must equal, ignoring case, the Name of a non-custom item of the field's
                    // enum. The local flag becomes true on a match; no match sets hasEnumError and
                    // fails.
                    if (string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString().ToLower()))
                    {
                        RefId = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString();
                    }
                    else
                    {
                        //因为现在使用了自定义枚举所以必须要从自定义中取枚举Name
                        EnumItem[] enumarry = myEnumService.getEnumValuesByName(userDefineItem.EnumName);
                        bool enumError = false;
                        //只允许修改为非自定义的枚举
                        for (int i = 0; i < enumarry.Length; i++)
                        {
                            if (enumarry[i].Name.ToLower() == WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString().ToLower() && !enumarry[i].CustomUse)
                            {
                                enumError = true;
                                break;
                            }
                        }
                        if (!enumError)
                        {
                            hasEnumError = true;
                            return false;
                        }
                        RefId = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString();
                    }
                    break;
                case "DateTime":
                case "DTO":
                case "String":
                case "DTOProp":
                    // Text-like types leave RefId empty when nothing is typed; the required checks
                    // later decide whether that is allowed.
                    if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value == null || string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString()))
                    {
                        break;
                    }
                    RefId = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 合作设置
        else if (updateItem == enumitemCodeIDs["CollaborationSetting"])
        {
            // Both collaboration settings are required. RefId becomes "system:type", for example
            // "A:B".
            UpdateItemNum = 50;
            if (WebVoucher1.getLabelControlByID("CollaborationOppositeSystemSetting").Value == null || WebVoucher1.getLabelControlByID("CollaborationOppositeSystemSetting").Value.ToString() == string.Empty)
            {
                return result;
            }
            if (WebVoucher1.getLabelControlByID("CollaborationBusinessTypeCodeSetting").Value == null || WebVoucher1.getLabelControlByID("CollaborationBusinessTypeCodeSetting").Value.ToString() == string.Empty)
            {
                return result;
            }
            string opSys = WebVoucher1.getLabelControlByID("CollaborationOppositeSystemSetting").Value.ToString();
            string bt = WebVoucher1.getLabelControlByID("CollaborationBusinessTypeCodeSetting").Value.ToString();
            RefId = opSys + ":" + bt;
        }
        #endregion
        else if (updateItem == "57562")//过期日期
        {
            // An empty expiry date clears the field; otherwise its text is passed on as RefId.
            UpdateItemNum = 51;
            if (WebVoucher1.getLabelControlByID("ExpriteDate").Value == null || WebVoucher1.getLabelControlByID("ExpriteDate").Value.ToString() == string.Empty)
            {
                RefId = "";
            }
            else
            {
                RefId = WebVoucher1.getLabelControlByID("ExpriteDate").Value.ToString();
            }
        }
        
        // Reaching here means either a branch accepted the input or no branch matched; both return
        // true.
        return true;
    }

    /// <summary>
    /// 检测当前单据需要录入的控件是否为null
    /// </summary>
    /// <returns>结果</returns>
    protected bool CheckMustRecordForUserDefineItem()
    {
        // Looks up the selected item's enum code and asks the partner service for a user-defined
        // item with that name. Only when that item disallows empty values is the input checked.
        // Numbers need UpdateValueDecimal, text-like types need UserDefineUpdateText, and Bool and
        // other types always pass.
        string itemValue = string.Empty;
        string itemName = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemValue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }
        if (!string.IsNullOrEmpty(itemValue))
        {
            itemName = enumitemIDCodes[itemValue];
        }
        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = partnerService.GetUserDefineItemByName(itemName);
        bool resultRecord = true;
        if (!userDefineItem.AllowNone)
        {
            switch (userDefineItem.FieldType)
            {
                case "Decimal":
                case "Int":
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
                    {
                        resultRecord = false;
                    }
                    break;

                case "DateTime":
                case "DTO":
                case "Enum":
                case "String":
                case "DTOProp":
                    if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value == null || WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() == string.Empty)
                    {
                        resultRecord = false;
                    }
                    break;
                case "Bool":
                default:
                    break;
            }
        }
        return resultRecord;
    }

    /// <summary>
    /// 此方法用于检测当前使用到的控件是否允许为Null
    /// </summary>
    /// <returns>结果</returns>
    protected bool CheckMustRecordForVoucherControls()
    {
        string itemValue = string.Empty;
        string itemName = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemValue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }
        if (!string.IsNullOrEmpty(itemValue))
        {
            itemName = enumitemIDCodes[itemValue];
        }
        // Maps update-item codes to the Partner voucher's field names where they differ, e.g.
        // "Person" becomes "SaleMan", so FindLabelControl finds the right field.
        if (itemName == "Department")
        {
            itemName = "SaleDepartment";
        }
        if (itemName == "Person")
        {
            itemName = "SaleMan";
        }
        if (itemName == "EnumPartnerType")
        {
            itemName = "PartnerType";
        }
        if (itemName == "EnumIsAutoCancel")
        {
            itemName = "IsAutoCancel";
        }

        IVoucherService _vouService = ServiceFactory.getService() as IVoucherService;
        VoucherInfo _info = _vouService.getVoucherInfo("Partner");
        LabelControlInfo _lbInfo = _info.FindLabelControl(itemName);
        bool resultRecord = true;
        // Items without a label on the Partner voucher pass. For required fields the value checked
        // is the one CheckParaCompleted stored: EnumItemId for enums, RefId for references, dates
        // and text, and the raw decimal input for numbers.
        if (_lbInfo != null)
        {
            if (!_lbInfo.AllowNone)
            {
                switch (_lbInfo.FieldType)
                {
                    case "Decimal":
                    case "Int":
                        if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
                        {
                            resultRecord = false;
                        }
                        break;
                    case "Enum":
                        if (string.IsNullOrEmpty(EnumItemId))
                        {
                            resultRecord = false;
                        }
                        break;

                    case "DateTime":
                    case "DTO":
                    case "String":
                    case "DTOProp":
                        //提示规则参考控件
                        if (string.IsNullOrEmpty(RefId))
                        {
                            resultRecord = false;
                        }
                        break;
                    case "Bool":
                    default:
                        break;
                }
            }
        }
        return resultRecord;
    }

    /// <summary>
    /// 检测当前选择的用户自定义项是否超过了最大长度
    /// </summary>
    /// <returns>结果</returns>
    protected bool CheckMaxLengthForUserDefineItem()
    {
        // Looks up the user-defined item by the selected code and checks the typed value against
        // its MaxLength and Precision. Fixed items go through the same lookup and pass unless
        // their FieldType matches a case.
        string itemValue = string.Empty;
        string itemName = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemValue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }
        if (!string.IsNullOrEmpty(itemValue))
        {
            itemName = enumitemIDCodes[itemValue];
        }
        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = partnerService.GetUserDefineItemByName(itemName);
        bool resulttype = true;
        switch (userDefineItem.FieldType)
        {
            case "Decimal":
            case "Int":
                if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value != null && WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() != string.Empty)
                {
                    // A value with a point is split into integer and fraction digits. "123.45"
                    // gives dlength 3 and tosslength 6 - 3 - 1 = 2, and fails if either exceeds
                    // MaxLength or Precision. Without a point the whole text length is compared,
                    // so "12345" fails for MaxLength 4.
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString().Contains("."))
                    {
                        double dbl = double.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
                        int dlength = ((int)(dbl)).ToString().Length;
                        int tosslength = dbl.ToString().Length - dlength - 1;
                        if (dlength > userDefineItem.MaxLength || tosslength > userDefineItem.Precision)
                        {
                            resulttype = false;
                        }
                    }
                    else if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString().Length > userDefineItem.MaxLength)
                    {
                        // maxLength records the limit only in this branch.
                        maxLength = userDefineItem.MaxLength;
                        resulttype = false;
                    }
                }
                break;

            case "DateTime":
            case "DTO":
            case "Enum":
            case "String":
            case "DTOProp":
                if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value != null && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() != string.Empty)
                {
                    // Text-like values compare their character count with MaxLength; empty text
                    // always passes.
                    if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString().Length > userDefineItem.MaxLength)
                    {
                        resulttype = false;
                    }
                }
                break;
            case "Bool":
            default:
                break;
        }
        return resulttype;
    }

    /// <summary>
    /// 自定义项允许编辑为否的提示
    /// </summary>
    /// <returns></returns>
    protected bool CheckAllowEditForUserDefineItem()
    {
        string itemValue = string.Empty;
        string itemName = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemValue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }
        if (!string.IsNullOrEmpty(itemValue))
        {
            itemName = enumitemIDCodes[itemValue];
        }
        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = partnerService.GetUserDefineItemByName(itemName);
        bool resulttype = true;
        // Fails only when the user-defined item found for the selected code has EditReadOnly set.
        if (userDefineItem.EditReadOnly)
            resulttype = false;
        return resulttype;
    }

    /// <summary>
    /// 参照引用类型的校验
    /// </summary>
    /// <returns></returns>
    protected bool CheckRefValueForUserDefineItem(out string refvalue)
    {
        // Runs after the length check. For DTO fields the typed text must exist in the referenced
        // DTO's display column, checked through HasData. Date fields must parse. On failure
        // refvalue holds a formatted message built from ExpressionTips or the field Title.
        refvalue = string.Empty;
        string itemValue = string.Empty;
        string itemName = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemValue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }
        if (!string.IsNullOrEmpty(itemValue))
        {
            itemName = enumitemIDCodes[itemValue];
        }
        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = partnerService.GetUserDefineItemByName(itemName);
        string value = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString();
        bool resulttype = true;
        if (userDefineItem.FieldType == "DTO")
        {
            if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value != null && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() != string.Empty)
            {
                string refds = userDefineItem.RefDTOName;
                string refcol = userDefineItem.RefShowField;
                // When no display column is configured and the referenced DTO is persondto, "name"
                // is used as the column.
                if (refcol == null || refcol == string.Empty)
                {
                    if (refds.ToLower() == "persondto")
                    {
                        refcol = "name";
                    }
                }
                string expredp = userDefineItem.ExpressionTips;
                try
                {
                    resulttype = inventoryService.HasData(refds, refcol, value);
                    if (!resulttype)
                    {
                        refvalue = string.Format(this.GetGlobalResourceObject("AA", "BatchUpdateRefCheckError").ToString(), expredp);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        if (userDefineItem.FieldType == "DateTime" || userDefineItem.FieldType == "Date")
        {
            if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value != null && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() != string.Empty)
            {
                // Applies to both "DateTime" and "Date" field types, and only when some text was
                // entered.
                resulttype = IsDate(value);
                if (!resulttype)
                {
                    refvalue = string.Format(this.GetGlobalResourceObject("AA", "AA_DateTimeFormatErrorTip").ToString(), userDefineItem.Title);
                }
            }
        }
        return resulttype;
    }

    /// <summary>
    /// 判时数据日期类型
    /// </summary>
    /// <param name="strDate"></param>
    /// <returns></returns>
    public bool IsDate(string strDate)
    {
        try
        {
            // Parses with the current culture; any exception, including one for a null argument,
            // returns false.
            System.DateTime.Parse(strDate);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 获得当前公式
    /// </summary>
    protected string GetFormulaValue(string value)
    {
        // Same operator mapping as the parameterless overload, but applied to the given text. An
        // unknown formulaId returns the text unchanged, so "7" stays "7", while formula "57" gives
        // "+7".
        string locDecimalValueWithOperator = value.ToString();
        if (formulaId.ToUpper() == "57")
        {
            locDecimalValueWithOperator = "+" + value.ToString();
        }
        else if (formulaId.ToUpper() == "113")
        {
            locDecimalValueWithOperator = "-" + value.ToString();
        }
        else if (formulaId.ToUpper() == "407")
        {
            locDecimalValueWithOperator = "*" + value.ToString();
        }
        else if (formulaId.ToUpper() == "43")
        {
            locDecimalValueWithOperator = "/" + value.ToString();
        }
        else if (formulaId.ToUpper() == "699")
        {
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == (object)string.Empty)
            {
                locDecimalValueWithOperator = "=" + "null";
            }
            else
            {
                locDecimalValueWithOperator = "=" + value.ToString();
            }
        }
        return locDecimalValueWithOperator;
    }

    #region 处理CodeRule
    /// <summary>
    /// 初始化整个页面
    /// </summary>
    protected void InitPage()
    {
        // "onMyRefChanged" names the client function the voucher calls when a reference value
        // changes. The help control is attached to the form using the current URL.
        WebVoucher1.OnRefChanged = "onMyRefChanged";
        HelpControl.PutContainer(Form, HttpContext.Current.Request.Url.ToString(), 20);
    }
    /// <summary>
    /// 修改往来单位类别、地区或类型时重新生成编码
    /// </summary>
    /// <param name="partnerClassCode">新往来单位类别</param>
    /// <param name="districtCode">新地区</param>
    /// <param name="partnerTypeCode">新往来单位类型</param>
    /// <param name="oldPartnerClassCode">旧往来单位类别</param>
    /// <param name="oldDistrictCode">旧地区</param>
    /// <param name="oldPartnerTypeCode">旧往来单位类型</param>
    /// <param name="currentCode"></param>
    /// <returns>包含两列的字符数组，第一列为编码修改结果，第二列为用户看到的错误信息</returns>
    public string[] GetVoucherNewCodeOnModifyingDateOrBizCode(string partnerClassCode, string districtCode, string partnerTypeCode, string oldPartnerClassCode, string oldDistrictCode, string oldPartnerTypeCode, string currentCode)
    {
        // Builds an empty PartnerDTO tagged with code rule AA1003 and two maps keyed by the
        // segment codes AA03, AA04 and AA05, one with the new values and one with the old. The
        // service uses them to rebuild currentCode with the changed segments. On success it
        // returns [new code, null].
        string[] result = new string[2];
        try
        {
            Ufida.T.SM.VoucherSetting.Interface.IVoucherTypeService myVtServ = ServiceFactory.getService() as Ufida.T.SM.VoucherSetting.Interface.IVoucherTypeService;
            PartnerDTO partnerNew = new PartnerDTO();
            partnerNew.SetFieldValue("CodeCreatType", "AA1003");
            Dictionary<string, string> localDictNew = new Dictionary<string, string>();
            localDictNew.Add("AA03", partnerClassCode);
            localDictNew.Add("AA04", districtCode);
            localDictNew.Add("AA05", partnerTypeCode);
            Dictionary<string, string> localDictOld = new Dictionary<string, string>();
            localDictOld.Add("AA03", oldPartnerClassCode);
            localDictOld.Add("AA04", oldDistrictCode);
            localDictOld.Add("AA05", oldPartnerTypeCode);

            result[0] = myVtServ.GetVoucherNewCodeOnModifyingDateOrBizCode(partnerNew, localDictNew, localDictOld, currentCode);
            return result;
        }
        catch (BusinessException ex)
        {
            // UA_OutOfMaxLength becomes ["OutOfMaxLength", resource message], and any other
            // BusinessException gives [null, message]. Callers treat both as a failure for that
            // partner. Other exception types propagate.
            if (ex.ErrorCode == "UA_OutOfMaxLength")
            {
                result[0] = "OutOfMaxLength";
                result[1] = this.GetGlobalResourceObject("AA", "AutoCodeIsNull").ToString();
            }
            else
            {
                result[1] = ExceptionHandlerEngine.GetMessage(ex);
            }
            return result;
        }
    }
    
    #endregion

    /// <summary>
    /// 获取用户自定义项
    /// </summary>
    /// <param name="ItemName"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod]
    public object GetUserDefineItemDataType(object ItemName)
    {
        // This AjaxPro method is also called directly by CheckParaCompleted. It loads the Partner
        // voucher's user-defined items and returns the first whose lower-cased FieldName equals
        // ItemName's text. ItemName itself is not lower-cased, so it must already be lower case to
        // match; when nothing matches, a plain object is returned.
        object userDefineItem = new object();
        IUserDefineService Udefservice = ServiceFactory.getService() as IUserDefineService;
        IVoucherService _vouService = ServiceFactory.getService() as IVoucherService;
        VoucherInfo info = _vouService.getVoucherInfo("Partner");
        IList<UserDefineItemInfo> userDefineItemColNames = Udefservice.GetUserDefineItems(info, typeof(PartnerDTO).Name);

        foreach (UserDefineItemInfo userDefine in userDefineItemColNames)
        {
            if (userDefine.FieldName.ToLower() == ItemName.ToString())
            {
                userDefineItem = userDefine;
                break;
            }
        }
        return userDefineItem;
    }
    #endregion
}
