/*
 * A web page that adds a new item to an enumeration chosen by the EnumName query string, or to
 * TaxRate when none is given. Page_Load looks up the enumeration, limits the name box to that
 * enumeration's maximum name length, and sets the page title. btnSave_Click fills in a code (the
 * one typed, or a generated one if the box is empty) and the next position. It rejects codes and
 * names already used by non-deleted items, ignoring case, then stores the item, reloads it to get
 * its Id, replaces the cached copy of the enumeration and starts a sync. btnAdd_Click runs the
 * same save and then shows a timed confirmation. OnPreRender writes the resulting values into a
 * client script block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using System.Text;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.DataBaseAccess;
using Ufida.T.EAP.VCache;
using CacheInstance = Ufida.T.EAP.VCache.CacheInstance;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.MetaData;
using Ufida.T.AA.Interface;
/// <summary>
/// IRequiresSessionState gives the handler read-write session access during postbacks.
/// </summary>
public class CommonPage_CardDesigner_RefFreeEnumItemEdit : Ufida.T.EAP.BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlInputText rtbCode;
    protected System.Web.UI.HtmlControls.HtmlInputText rtbName;
    protected System.Web.UI.WebControls.Button btnAdd;
    protected System.Web.UI.WebControls.Button btnSave;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Set to true by btnSave_Click only after the item is stored and the cache is refreshed;
    /// btnAdd_Click reads it and resets it.
    /// </summary>
    private bool isAddSuccess;

    /// <summary>
    /// Static, so one service instance is shared by every request to this page.
    /// </summary>
    public static IEnumService myEnumService = (IEnumService)ServiceFactory.getService();
    public EnumObj myEnum = new EnumObj();
    /// <summary>
    /// Default enumeration name, used when the query string has no EnumName.
    /// </summary>
    public string strEnumName = "TaxRate";
    /// <summary>
    /// strCode, strName and strID are written into the client script by RegisterScript. After a
    /// failed save, strCode is empty and strName is the word catch.
    /// </summary>
    public string strCode = string.Empty;
    public string strStatus = string.Empty;
    public string strID = string.Empty;
    public string strName = string.Empty;
    /// <summary>
    /// Default name length, replaced in Page_Load by GetMaxNameLength.
    /// </summary>
    public int maxLength = 50;
    /// <summary>
    /// Extra script that RegisterScript appends at the end of the emitted block.
    /// </summary>
    protected string strLoadJavaScript = string.Empty;
    private static ILog log = LogManager.GetLogger("RefFreeEnumItemEdit");//日志
    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected new HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing or empty EnumName keeps the current value of strEnumName.
            if (Request.QueryString["EnumName"] != null && Request.QueryString["EnumName"] != "")
            {
                try
                {
                    // The value is HTML-encoded before trimming; if encoding throws, the name
                    // becomes empty.
                    this.strEnumName = HttpInterceptor.HtmlEncode(Request.QueryString["EnumName"]).Trim();
                }
                catch
                {
                    this.strEnumName = string.Empty;
                }

            }
            this.myEnum = myEnumService.getEnumByName(this.strEnumName);
            // There is no IsPostBack check, so the length limit and title are set again on every
            // postback.
            this.maxLength = GetMaxNameLength(myEnum.Id);
            this.rtbName.MaxLength = maxLength;
            this.Page.Title = myEnum.Title;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// 全角转换为半角函数
    /// </summary>
    /// <param name="input">需要转换的字符串</param>
    /// <returns>半角字符串</returns>
    public static string ToDBC(string input)
    {
        // Example: "Ａ１" (65313, 65297) becomes "A1" (65, 49). Any character outside the handled
        // ranges is copied as it is.
        char[] c = input.ToCharArray();
        for (int i = 0; i < c.Length; i++)
        {
            // The full-width ideographic space U+3000 becomes an ASCII space.
            if (c[i] == 12288)//空格除外
            {
                c[i] = (char)32;
            }
            else if (c[i] > 65280 && c[i] < 65375)
            {
                // Full-width forms U+FF01 to U+FF5E shift down by 0xFEE0 to ASCII 0x21 to 0x7E.
                c[i] = (char)(c[i] - 65248);
            }
        }
        return new string(c);
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // btnSave_Click does not read strStatus.
        strStatus = "ADD";
        btnSave_Click(sender, e);

        // Stays false when the save found a duplicate, had no enumeration name, or failed.
        if (this.isAddSuccess)
        {
            StringBuilder sb = new StringBuilder();
            //如果出现保存成功提示框，则2秒后关闭提示框
            sb.Append("var saveRes=document.getElementById('saveRes');");
            sb.Append("saveRes.style.display='block';");
            // The confirmation element is hidden again after 2000 ms.
            sb.Append("setTimeout(\"saveRes.style.display='none';\",2000);");
            this.strLoadJavaScript = sb.ToString();

            this.isAddSuccess = false;
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            // The enumeration name is read again here. If encoding failed and left it empty, the
            // whole save is skipped.
            if (Request.QueryString["EnumName"] != null && Request.QueryString["EnumName"] != "")
            {
                try
                {
                    this.strEnumName = HttpInterceptor.HtmlEncode(Request.QueryString["EnumName"]).Trim();
                }
                catch
                {
                    this.strEnumName = string.Empty;
                }

            }
            if (this.strEnumName != "")
            {
                this.myEnum =myEnumService.getEnumByEnumName(this.strEnumName);

                // The new item goes one past the current maximum position; for example, a maximum
                // of 7 gives position 8. A code is always generated, even when the user typed one.
                int position = myEnumService.GetMaxPosition(this.myEnum.Id);
                string strNewCode = myEnumService.GetNewEnumCode(this.myEnum.Id);

                position = position + 1;

                if (this.myEnum == null)
                {
                    this.strLoadJavaScript = "Talert('"+ResourceHelper.GetResourceValue("Voucher", "Voucher8087")+"',5)";
                    return;
                }
                EnumItem ei = new EnumItem();
                // The placeholder text in the code box counts as an empty entry.
                if (String.IsNullOrEmpty(rtbCode.Value) || rtbCode.Value.Equals("如果不输入编码，系统会自动生成。"))
                {
                    ei.Code = strNewCode;
                }
                else
                {
                    ei.Code = this.rtbCode.Value.Trim();
                }
                // The name is trimmed and made half-width before the duplicate check, so "ＡＢ" and
                // "ab" count as the same name.
                ei.Name = ToDBC(this.rtbName.Value.Trim());
                ei.IsExtend = 1;
                ei.Position = position;
                ei.CustomUse = false;   //自定义枚举时，默认为没有被引用

                //---- 开始 检查资料是否重复，不区分大小写
                foreach (EnumItem item in this.myEnum.Items)
                {
                    if (item.IsDelete != 1)//IsDelete==1,注销删除
                    {
                        if (ei.Code.ToLower().Equals(item.Code.ToLower()))
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "", "ItemCodeExistAlert()", true);
                            return;
                        }

                        if (ei.Name.ToLower().Equals(item.Name.ToLower()))
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "", "ItemNameExistAlert()", true);
                            return;
                        }
                    }
                }
                //---- 结束 检查重复

                //调用业务逻辑，增加枚举值
                try
                {
                    // The item is added and then reloaded by its code, because the Id is generated
                    // when the item is stored.
                    myEnumService.addEnumValue(this.myEnum.Id, ei);

                    try
                    {
                        EnumItem newItem = myEnumService.getEnumValue(this.strEnumName, ei.Code, false);
                        if (newItem == null)
                        {
                            log.Warn("重新取枚举值出错：newItem为null");
                        }
                        //Id是新增枚举值ei的枚举值ID，自增生成的
                        this.strID = newItem.Id;
                        //Code是枚举值中的编码
                        this.strCode = ei.Code;
                        //Name是枚举值名称
                        this.strName = ei.Name;

                        //此处需要调用自动转存生成项目的方法
                        if (newItem.EnumId == "32")
                        {
                            IProjectService service = ServiceFactory.getService<IProjectService>();
                            service.AutoGenProject(1, null, null, null, newItem.Id);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Warn("重新取枚举值出错："+ex.Message+ex.StackTrace);
                        throw ex;
                    }

                    //成功后
                    //----如果缓存中有此枚举
                    //需要清理list移除此枚举,然后清理缓存中枚举成功后
                    try
                    {
                        EnumObj tmpEnum = null;
                        // The first cached enumeration whose name matches, ignoring case, is
                        // replaced with a freshly loaded copy. If none is cached, nothing is added
                        // to the cache.
                        foreach (EnumObj theEnum in CacheInstance.EnumCache.EnumList)
                        {
                            if (theEnum != null && (!string.IsNullOrWhiteSpace(theEnum.Name))
                                    && (theEnum.Name.ToLower() == strEnumName.ToLower()))
                            {
                                tmpEnum = theEnum;
                                break;
                            }
                        }
                        if (tmpEnum != null)
                        {
                            CacheInstance.EnumCache.EnumList.Remove(tmpEnum);
                            tmpEnum = myEnumService.getEnum(this.myEnum.Id, false);
                            //防止为null
                            if (tmpEnum == null)
                            {
                                log.Warn("清除缓存中的某个枚举theEnum为null");
                            }
                            else
                            {
                                CacheInstance.EnumCache.EnumList.Add(tmpEnum);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Warn("清除缓存中的某个枚举："+ex.Message+ex.StackTrace);
                        throw ex;
                    }

                    //清空，准备下一次输入
                    this.rtbCode.Value = string.Empty;
                    this.rtbName.Value = string.Empty;

                    // The flag is set after the cache refresh and before the sync call.
                    this.isAddSuccess = true;
                    //清理好缓存之后
                    //需要强制同步
                    ISyncDataCommonService syncService = ServiceFactory.getService() as ISyncDataCommonService;
                    syncService.NewSingleArchiveSyncTableAllSolution("FreeItemDetailDTO");
                }
                catch (Exception ex)
                {
                    // SessionException goes on to the outer handler. Other errors are logged, and
                    // the page keeps running with strName set to catch.
                    if (ex is SessionException)
                    {
                        throw ex;
                    }
                    strCode = "";
                    strName = "catch";
                    log.Warn("枚举值保存错误："+ex.Message + ex.StackTrace);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors that reach this point, including rethrown session errors, are passed to the
            // handler chosen for the exception type.
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    /// <summary>
    /// Returns 50 unless the enumeration is a free-value enumeration. In that case the first four
    /// characters are dropped from its name, and the rest is used to look up the free item's
    /// MaxLength.
    /// </summary>
    public int GetMaxNameLength(string enumid)
    {
        int iMaxNameLength = 50;

        //判断是不业务对象/辅助核算的枚举
        bool isAssistantEnum = myEnumService.IsFreeValuebyEnumId(enumid);
        if (isAssistantEnum)
        {
            EnumObj enumObj = myEnumService.getEnum(enumid);

            string strName = enumObj.Name.Substring(4);
            IVoucherDesignService service = (IVoucherDesignService)ServiceFactory.getService();
            FreeItemInfo freeItemInfo = service.GetFreeItemInfoByName(strName);
            iMaxNameLength = freeItemInfo.MaxLength;
        }
        return iMaxNameLength;
    }

    /// <summary>
    /// Runs after the click handlers, so the script carries the values they set.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        this.RegisterScript();
    }

    private void RegisterScript()
    {
        String strScript = "<script language='javascript'> ";
        strScript = strScript + "var strEnumName='" + Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(this.strEnumName) + "';";
        strScript = strScript + "var maxLength=" + Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(this.maxLength.ToString()) + ";";
        strScript = strScript + "var strCode='" + Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(this.strCode) + "';";
        // Backslashes and quotes in strName are escaped before HTML encoding, so the value stays
        // inside the single-quoted JavaScript string.
        strScript = strScript + "var strName='" + Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(this.strName.Replace(@"\", @"\\").Replace(@"""", @"\""").Replace(@"'", @"\'")) + "';";
        strScript = strScript + "var strID='" + Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(this.strID) + "';";
        strScript += this.strLoadJavaScript;
        strScript = strScript + "</script>";

        // The block is registered only once per page, under the key ThemeName.
        if (!this.Page.ClientScript.IsClientScriptBlockRegistered("ThemeName"))
        {
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "ThemeName", strScript);
        }
    }
}
