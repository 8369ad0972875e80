/*
 * Backs the card designer page where user-defined (free) items are configured. On load it
 * registers the class for AjaxPro, reads the query string into instance fields, and hides the
 * classification, range and voucher rows when bit 0x2 of VoucherStyle is set. It then stores the
 * UDA-in-use flag in a hidden field and fills the combo boxes with their fixed options. Client
 * script later calls the Ajax methods: GetCurrentDTO proposes the next title and field name,
 * AddUserDefItem creates the DTO property, and IsDateTime checks a field's type. The static
 * service fields are resolved once and shared by every request.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.WebControls;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.BAP.Web.Util;

///<summary>
///卡片设计器-自由项管理
///</summary>
[AjaxPro.AjaxNamespace("CommonPage_CardDesigner_ExtendUserDefineItem")]
public class CommonPage_CardDesigner_ExtendUserDefineItem : BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label Classification;
    protected System.Web.UI.HtmlControls.HtmlTableRow ClassificationTr;
    protected System.Web.UI.WebControls.RadioButton RadioPri;
    protected System.Web.UI.WebControls.RadioButton RadioPub;
    protected System.Web.UI.HtmlControls.HtmlTableRow RangeTr;
    protected System.Web.UI.WebControls.RadioButton RadioNvc;
    protected System.Web.UI.WebControls.RadioButton RadioDecm;
    protected System.Web.UI.WebControls.Label dpTitle;
    protected System.Web.UI.WebControls.TextBox ctTitle;
    protected System.Web.UI.WebControls.HiddenField dpFieldName;
    protected RefComboBox cctValueFrom;
    protected System.Web.UI.WebControls.HiddenField ctValueFrom;
    protected RefTextBox cctValue;
    protected System.Web.UI.WebControls.HiddenField ctValue;
    protected RefComboBox cctFieldType;
    protected System.Web.UI.WebControls.HiddenField ctFieldType;
    protected System.Web.UI.WebControls.TextBox ctMaxLength;
    protected System.Web.UI.WebControls.TextBox ctDecimalNumber;
    protected System.Web.UI.WebControls.CheckBox ctAllowNone;
    protected System.Web.UI.WebControls.CheckBox ctEditReadOnly;
    protected System.Web.UI.WebControls.CheckBox ctVisible;
    protected RefTextBox cctUseVoucher;
    protected System.Web.UI.WebControls.HiddenField ctUseVoucher;
    protected System.Web.UI.WebControls.HiddenField ctExtUserDefselectedIdsTypes;
    protected System.Web.UI.HtmlControls.HtmlTableRow cctUseVoucherTr;
    protected DropDownComboList DropDownComboList1;
    protected DropDownGrid ddcListSpreadLevel;
    protected System.Web.UI.WebControls.Button btnSave;
    protected System.Web.UI.WebControls.Button btnCancel;
    protected System.Web.UI.WebControls.HiddenField ctOldDecimalNumber;
    protected System.Web.UI.WebControls.HiddenField ctOldMaxLength;
    protected System.Web.UI.WebControls.HiddenField rlIdToDto;
    protected System.Web.UI.WebControls.HiddenField rlIdToProperty;
    protected System.Web.UI.WebControls.HiddenField ctRefDTOName;
    protected System.Web.UI.WebControls.HiddenField ctRefLinkField;
    protected System.Web.UI.WebControls.HiddenField dpDefaultValue;
    protected System.Web.UI.WebControls.HiddenField ctEnumName;
    protected System.Web.UI.WebControls.HiddenField dpIdEnum;
    protected System.Web.UI.HtmlControls.HtmlInputHidden isUADUsed;
    protected System.Web.UI.HtmlControls.HtmlForm frmMain;

    /// <summary>
    /// Resolved once, when the type is initialised, and then shared across all requests and
    /// threads.
    /// </summary>
    public static IVoucherService vouService = (IVoucherService)ServiceFactory.getService();
    public string voucherName = string.Empty;
    public string dtoName = string.Empty;
    public string type = string.Empty;
    /// <summary>
    /// The default of 5 only lasts until GetQueryString overwrites it with the VoucherStyle
    /// parameter. Only bit 0x2 is tested, both here in Page_Load and in InitControls.
    /// </summary>
    public int voucherStyle = 5;
    /// <summary>
    /// Stays true unless the CanEditShow parameter is exactly "0". In InitControls it decides
    /// whether the visible and allow-none checkboxes can be edited.
    /// </summary>
    public bool canEditShow = true;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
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
    /// The 'as' cast gives null if the returned object does not implement IFunctionEnable.
    /// isUDAEnable would then throw, and SetInfo's catch turns that into "true".
    /// </summary>
    public static IFunctionEnable functionEnableService = ServiceFactory.getService() as IFunctionEnable;
    public static Ufida.T.AA.Interface.UserDefineArticle.IUserDefineArticleIOService myUDAService = (Ufida.T.AA.Interface.UserDefineArticle.IUserDefineArticleIOService)ServiceFactory.getService();
    //自由项扩展接口
    public static Ufida.T.EAP.Interface.IUserDefineExtendService userDefItemExtendSvc = (Ufida.T.EAP.Interface.IUserDefineExtendService)ServiceFactory.getService();
    //自由项界面扩展接口
    public static IUserDefineExtendUIService userDefItemUISvc = (IUserDefineExtendUIService)ServiceFactory.getService();


    /// <summary>
    /// 页面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            AjaxPro.Utility.RegisterTypeForAjax(this.GetType());
            GetQueryString();
            // For example, VoucherStyle 6 (binary 110) has bit 0x2 set, so the three rows are
            // hidden. VoucherStyle 5 (binary 101) does not, so the rows stay visible.
            if ((voucherStyle & 0x00000002) == 0x00000002)
            {
                ClassificationTr.Visible = false;
                RangeTr.Visible = false;
                cctUseVoucherTr.Visible = false;
            }
            // GetQueryString must run before InitControls, because InitControls reads
            // voucherStyle, type and canEditShow.
            SetInfo();
            //设置下拉框内置
            InitControls();
        }
        catch (Exception ex)
        {
            // Any exception from reading parameters, setting info or filling controls goes to the
            // shared handler instead of escaping the page.
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    /// <summary>
    /// 获取QueryString参数
    /// </summary>
    private void GetQueryString()
    {
        voucherName = HttpGetter.GetString("VoucherName");
        dtoName = HttpGetter.GetString("DTOName"); type = HttpGetter.GetString("Type");
        voucherStyle = HttpGetter.GetInt("VoucherStyle");
        string canEdit = HttpGetter.GetString("CanEditShow");
        // A null or missing parameter, or any value other than "0", leaves editing enabled.
        if (canEdit != null && canEdit.ToLower() == "0")
        {
            canEditShow = false;
        }
    }

    /// <summary>
    /// 设置界面信息
    /// </summary>
    private void SetInfo()
    {
        try
        {
            //判断是否启用了UAD
            isUADUsed.Value = isUDAEnable().ToString();
        }
        catch
        {
            // If the UDA check throws for any reason, the page treats UDA as in use.
            isUADUsed.Value = "true";
        }
    }

    /// <summary>
    /// 初始化控件
    /// </summary>
    private void InitControls()
    {
        ///栏目的值来源
        cctValueFrom.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8026"), "UserInput");
        cctValueFrom.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8011"), "RefDTO");
        cctValueFrom.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8088"), "SysInfo");
        cctValueFrom.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8104"), "RefDTOProp");
        cctValueFrom.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8027"), "Enum");
        //页签单据不能增加自定义编码、函数编码
        if ((voucherStyle & 0x00000002) != 0x00000002)
        {
            // The same 0x2 test as in Page_Load, so the Function option only appears when the
            // extra rows are shown.
            cctValueFrom.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8103"), "Function");
        }
        cctValueFrom.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8153"), "Custom");
        // type comes from the query string. A case-insensitive "TableInfo" adds the image and
        // attachment value sources.
        if (type.Equals("TableInfo", System.StringComparison.CurrentCultureIgnoreCase))
        {
            cctValueFrom.AddItem("图片类型", "ImageAttach");
            cctValueFrom.AddItem("附件类型", "CommonAttach");
        }
        // Value and Text are set together, so the displayed text matches the preselected UserInput
        // key.
        cctValueFrom.Value = "UserInput";
        cctValueFrom.Text = ResourceHelper.GetResourceValue("Voucher", "Voucher8026");

        ///字段类型
        cctFieldType.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8029"), "String");
        cctFieldType.AddItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8032"), "DateTime");

        cctFieldType.Value = "String";
        cctFieldType.Text = ResourceHelper.GetResourceValue("Voucher", "Voucher8029");

        //控件默认输出为只读
        cctValue.ReadOnly = true; cctUseVoucher.ReadOnly = true;
        // The default maximum length is 60 characters. The decimal radio starts disabled, so new
        // items default to text.
        ctMaxLength.Text = "60";
        RadioDecm.Enabled = false;
        // Each of these boxes calls the client-side TextChanged script whenever its value changes.
        ctTitle.Attributes.Add("OnChange", "TextChanged(this)");
        ctDecimalNumber.Attributes.Add("OnChange", "TextChanged(this)");
        ctMaxLength.Attributes.Add("OnChange", "TextChanged(this)");

        //设置显示的数据库控件
        ctVisible.Enabled = canEditShow;
        ctAllowNone.Enabled = canEditShow;
    }

    /// <summary>
    /// 判断是否启用了UAD
    /// </summary>
    /// <returns></returns>
    private bool isUDAEnable()
    {
        // The initial true is overwritten at once by the service result.
        bool ret = true;
        //当历史数据中未启用UAD 
        ret = myUDAService.IsUserDefineArticleUsed();
        // If the article service reports false, the method returns false without looking at the
        // function-enable list.
        if (ret)
        {
            //历史数据中启用
            ret = false;
            IList<AccInformationDTO> x = functionEnableService.FindList();
            foreach (AccInformationDTO c in x)
            {
                // Only an enabled entry (Value "1") whose name is not one of these three sets the
                // result to true. An empty list, or one with only those entries enabled, leaves it
                // false.
                if (c.Value == "1" && c.Name != "StdAccount" && c.Name != "CS" && c.Name != "DocPrint")
                {
                    ret = true;
                    break;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// 返回默认_自由项扩展属性设计器的对象
    /// </summary>
    /// <param name="voucherName">单据名</param>
    /// <param name="jsonStr">对象ajaxpro序列化的字符串值</param>
    /// <returns>UserDefineItemInfo的对象</returns>
    [AjaxPro.AjaxMethod()]
    public Ufida.T.EAP.SystemObject.UserDefineItemInfo GetCurrentDTO(string dtoName, string voucherName, string jsonStr)
    {
        #region JsonHelper.AjaxProDeSerialize
        // GetCurrentDTO has no catch, so a failed deserialisation or voucher lookup reaches the
        // AjaxPro caller as an error.
        Ufida.T.EAP.SystemObject.UserDefineItemInfo dto = JsonHelper.AjaxProDeSerialize(jsonStr, typeof(Ufida.T.EAP.SystemObject.UserDefineItemInfo)) as Ufida.T.EAP.SystemObject.UserDefineItemInfo;
        Ufida.T.EAP.SystemObject.VoucherInfo voucher = VoucherHelper.getVoucherInfo(voucherName, null);
        // The UI service derives both the next title and the next field name from the voucher, the
        // DTO name and the FieldName the client sent. Every other property is returned exactly as
        // it was received.
        string title = userDefItemUISvc.GetNextDefItemTitle(voucher, dtoName, dto.FieldName);
        string fldName = userDefItemUISvc.GetNextDefItemName(voucher, dtoName, dto.FieldName);
        dto.Title = title;
        dto.FieldName = fldName;
        return dto;
        #endregion
    }

    /// <summary>
    /// 对单据设计器DTO添加自由项
    /// </summary>
    /// <param name="voucherName"></param>
    /// <param name="jsonStr"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public string AddUserDefItem(string dtoName, string voucherName, string jsonStr, string type, string tabName)
    {
        string ret = string.Empty;
        #region JsonHelper.AjaxProDeSerialize
        // Deserialisation and the voucher lookup sit outside the try, so their exceptions
        // propagate instead of being returned as a message.
        Ufida.T.EAP.SystemObject.UserDefineItemInfo dto = JsonHelper.AjaxProDeSerialize(jsonStr, typeof(Ufida.T.EAP.SystemObject.UserDefineItemInfo)) as Ufida.T.EAP.SystemObject.UserDefineItemInfo;
        Ufida.T.EAP.SystemObject.VoucherInfo voucher = VoucherHelper.getVoucherInfo(voucherName, null);
        try
        {
            //需要扩展到主表上的对应DTO的voucher---表体自由项需要在主表对应dto上扩展属性  添加到此DTO   目前只处理总账的财务记账凭证和GL传票
            Ufida.T.EAP.SystemObject.VoucherInfo mainVoucher = null;
            // Only the two GL vouchers are paired: GLDoc maps to GLReferenceDoc and GLReferenceDoc
            // maps to GLDoc. For any other voucher mainVoucher stays null and a single property is
            // created.
            if (voucher.Name == "GLReferenceDoc" || voucher.Name == "GLDoc")
            {
                if (voucher.Name == "GLDoc")
                {
                    mainVoucher = vouService.getVoucherInfo("GLReferenceDoc");
                }
                else
                {
                    mainVoucher = vouService.getVoucherInfo("GLDoc");
                }
            }
            // Creates the property on the DTO named by dtoName within the current voucher.
            userDefItemExtendSvc.CreateDTOProperty(voucher, dtoName, dto, true);
            if (mainVoucher != null)
            {
                //业务组件时是事前事后报销单 GLDoc是主表  tab为子表
                int tabIsType = 0;
                // "TabInfo" selects the paired voucher's main DTO (1). Any other type, including
                // null, searches its tables (2).
                if (type == "TabInfo") tabIsType = 1;
                else tabIsType = 2;
                string otherDTOName = GetVoucherOtherDTOName(mainVoucher, dtoName, tabName, tabIsType);
                // The DTO name is resolved from the paired voucher, but the property is created
                // through the current voucher object.
                userDefItemExtendSvc.CreateDTOProperty(voucher, otherDTOName, dto, true);
            }
            // The client receives "1" on success, or otherwise the exception message.
            ret = "1";
        }
        catch (Exception ex)
        {
            ret = ex.Message;
        }
        #endregion

        return ret;
    }


    /// <summary>
    /// Chooses a DTO name in the given voucher. Type 1 returns the voucher's own DTO. Otherwise the
    /// order is: a table whose Name equals tabName; then a plain "Table" that is not a sum-detail
    /// table and whose DtoName equals dtoName; then the first such plain table; and finally the
    /// voucher's own DtoName. For example, if no table matches tabName or dtoName, the first
    /// non-sum-detail "Table" wins over any later ones.
    /// </summary>
    private string GetVoucherOtherDTOName(Ufida.T.EAP.SystemObject.VoucherInfo voucher, string dtoName, string tabName, int tabType)
    {
        if (tabType == 1)
        {
            return voucher.DtoName;
        }
        else
        {
            foreach (var table in voucher.Tables)
            {
                if (tabName == table.Name)
                {
                    return table.DtoName;
                }
            }

            foreach (var table in voucher.Tables)
            {
                if (dtoName == table.DtoName && table.TableType == "Table" && table.IsSumDetail == false)
                {
                    return table.DtoName;
                }
            }

            foreach (var table in voucher.Tables)
            {
                if (table.TableType == "Table" && table.IsSumDetail == false)//修复 报销单、支付单 默认添加分摊表头 有多个表体DTO分摊表选第一个错误
                {
                    return table.DtoName;
                }
            }
            return voucher.DtoName;
        }

    }

    /// <summary>
    /// 是否为时间类型
    /// </summary>
    /// <param name="idDto"></param>
    /// <param name="fldName"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public bool IsDateTime(string idDto, string fldName)
    {
        // Unlike the static fields, this service is resolved again on every call.
        Ufida.T.EAP.VoucherDesign.Interface.IUserDefineService uDefService = ServiceFactory.getService() as Ufida.T.EAP.VoucherDesign.Interface.IUserDefineService;
        //如果下级节点为空，就传 "0"
        if (String.IsNullOrEmpty(idDto))
        {
            // A null or empty idDto is sent to the service as "0".
            idDto = "0";
        }
        return uDefService.IsDateTime(idDto, fldName);
    }
}
