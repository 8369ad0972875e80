/*
 * Serves a page where a user edits a message text template by inserting bracketed field
 * placeholders picked from a list, for voucher, search-scheme or alert messages. On every request
 * Page_Load clears and rebuilds the list and the label dictionaries (dicDataItems,
 * searchDataItems, warningDataItems, headerDetailItemDic) through InitDataItem. The OK handler,
 * which runs later in the same postback, uses them to translate the typed text. On first load the
 * template is taken from session, by id, or by message object, and cached in session under a
 * per-user key from GetPrefix. btnOK_Click converts the text into aliased placeholders and a
 * select-field list, then writes the DTO back under that key. The AJAX method checks brace
 * grouping and detail-item placement against a client-supplied item list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.SM.MessageCenter.Interface;
using Ufida.T.SM.MessageCenter.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.ZalleLix.UI;
using AjaxPro;
using Ufida.T.EAP.UIP;
using System.Web.Security;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.SM.VoucherSetting.Interface;
using Ufida.T.SM.UIP;
using Ufida.T.EAP.Domains;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.Report.Interface;
using Ufida.T.EAP.Report.DTO;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.BAP.Web.ExceptionHandler;
using Ufida.T.BAP.Web.Util;
using System.Collections;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.UIP.Util;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Data;
using System.Text.RegularExpressions;

namespace Ufida.T.SM.MessageCenter.UI
{
    [AjaxNamespace("SMSTemplate")]
    public partial class SMSTemplate : Page, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Current user, loaded lazily by InitData, GetSMSTemplateDTO or btnOK_Click; GetPrefix and
        /// FormatTitle read DataSource, UserID or OrgId from it, so one of those loaders must run
        /// first.
        /// </summary>
        UserInfo userInfo;
        /// <summary>
        /// Template found on first load; Page_Load reads it only to fill the text box and the
        /// detail-count controls.
        /// </summary>
        SMSTemplateDTO dto;
        ISMSTemplate smsService = ServiceFactory.getService() as ISMSTemplate;
        IVoucherTypeService voucherTypeService = ServiceFactory.getService() as IVoucherTypeService;
        IEnumService enumService = ServiceFactory.getService() as IEnumService;
        /// <summary>
        /// Maps each list label, such as "[Code]", to its data path. GetFormatStr and
        /// CheckDetailFormalStr treat a bracketed token as a field only when it is a key here with
        /// a non-null value. A new page instance serves each request, so this is rebuilt each time
        /// by InitDataItem.
        /// </summary>
        Dictionary<string, string> dicDataItems = new Dictionary<string, string>();
        /// <summary>
        /// For search-scheme messages, maps the same labels to the column alias that GetFormatStr
        /// writes into the converted text and after "as" in the select entry.
        /// </summary>
        Dictionary<string, string> searchDataItems = new Dictionary<string, string>();
        /// <summary>
        /// Plays the same role as searchDataItems, but for alert messages.
        /// </summary>
        Dictionary<string, string> warningDataItems = new Dictionary<string, string>();
        // 记录当前列表中的单据表头或明细
        Dictionary<string, IList<string>> headerDetailItemDic = new Dictionary<string, IList<string>>();
        /// <summary>
        /// Enum id that btnOK_Click passes to getEnumItem to set MessageType. InitDataItem sets it
        /// from messageRule, and it stays empty for any other rule.
        /// </summary>
        string idMessageType = string.Empty;
        /// <summary>
        /// MessageObject query value. On postback InitData does not run, so the DataItem builders
        /// refill it from the query during Page_Load, before btnOK_Click reads it.
        /// </summary>
        string messageObject = string.Empty;
        /// <summary>
        /// Filled by GetFormatStr. For voucher messages it is replaced by a grouped form of
        /// "header:..." followed by "#Table:..." groups.
        /// </summary>
        System.Text.StringBuilder selectFields = new System.Text.StringBuilder();//需要select的字段
        /// <summary>
        /// Both flags default to true, so without a menuCode query value the page is never
        /// read-only. GetPrivilege overwrites them.
        /// </summary>
        bool isHasAdd = true;
        bool isHasUpdate = true;
        string menuCode = string.Empty;
        /// <summary>
        /// These brace literals are offered as list items, and are searched for in the template to
        /// decide whether the detail-count controls and SendNum apply.
        /// </summary>
        private readonly string leftkh = "{";
        private readonly string rightkh = "}";
        /// <summary>
        /// Used by FormatTitle to choose between two titles for the gzq source, depending on
        /// whether the user's org has a tenant id.
        /// </summary>
        Lanmeria.TP.EAP.Cloud.Interface.ICloudService cs = ServiceFactory.getService() as Lanmeria.TP.EAP.Cloud.Interface.ICloudService;

        /// <summary>
        /// 只读状态处理
        /// </summary>
        bool IsReadOnly {
            // Edit mode (Action=edit) needs the update right; any other mode needs the add right.
            // For example, Action=edit with isHasUpdate false gives true, while a missing Action
            // with isHasAdd true gives false.
            get {
                var isEdit = string.Equals(Request.QueryString["Action"], "edit");
                return (!isEdit && !isHasAdd) || (isEdit && !isHasUpdate);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                HelpControl.PutContainer(Form, HttpContext.Current.Request.Url.ToString());
                MessageCenterHelper.SetNoCachePage();

                Ufida.T.EAP.BasePage basePage = new Ufida.T.EAP.BasePage();
                basePage.RegCtlCss(Page);

                string fromSource = Request.QueryString["fromSource"];
                // Registers the page type with AjaxPro so client script can call
                // GetCheckDetailFormalStr.
                AjaxPro.Utility.RegisterTypeForAjax(typeof(SMSTemplate));
                this.RegisterJS();

                // Runs on the first request only. InitData must come before FormatTitle, which
                // reads userInfo.OrgId for the gzq source, and before GetSMSTemplateDTO, which
                // searches by messageObject.
                if (!IsPostBack)
                {
                    InitData();
                    Title = FormatTitle(fromSource);
                    SetControlByPrivilege();
                    dto = GetSMSTemplateDTO();
                    if (dto != null)
                    {
                        // The text box shows SubjectTitle, the label form the user typed; the
                        // converted form lives in SubjectValue.
                        txtVoucher.Text = dto.SubjectTitle;

                        string messageRule = Request.QueryString["messageRule"];
                        if (string.Compare(messageRule, "VoucherMessageSetting", true) == 0)
                        {
                            // The detail-count controls apply only to voucher messages whose
                            // template contains '{'. Here they get an empty display value; in both
                            // other branches the display entry is removed.
                            if (dto.SubjectTitle.Contains(leftkh))
                            {
                                lblDetailNumTip.Style.Add("display", string.Empty);
                                lblDetailSend.Style.Add("display", string.Empty);
                                chkIsAll.Style.Add("display", string.Empty);
                                lblDetailAll.Style.Add("display", string.Empty);
                                lblDetailSendPre.Style.Add("display", string.Empty);
                                txtDetailCount.Style.Add("display", string.Empty);
                                lblDetailSendUnit.Style.Add("display", string.Empty);

                                // SendNum -1 means all details, so the box is ticked and the count
                                // field disabled. Any other value is shown as a count, and 0 or a
                                // negative number is shown as 1 (e.g. SendNum 0 gives "1").
                                if (dto.SendNum == -1)
                                {
                                    chkIsAll.Checked = true;
                                    txtDetailCount.Enabled = false;
                                }
                                else
                                {
                                    chkIsAll.Checked = false;
                                    txtDetailCount.Enabled = true;
                                    txtDetailCount.Text = dto.SendNum > 0 ? dto.SendNum.ToString() : "1";
                                }
                            }
                            else
                            {
                                lblDetailNumTip.Style.Remove("display");
                                lblDetailSend.Style.Remove("display");
                                chkIsAll.Style.Remove("display");
                                lblDetailAll.Style.Remove("display");
                                lblDetailSendPre.Style.Remove("display");
                                txtDetailCount.Style.Remove("display");
                                lblDetailSendUnit.Style.Remove("display");
                            }
                        }
                        else
                        {
                            lblDetailNumTip.Style.Remove("display");
                            lblDetailSend.Style.Remove("display");
                            chkIsAll.Style.Remove("display");
                            lblDetailAll.Style.Remove("display");
                            lblDetailSendPre.Style.Remove("display");
                            txtDetailCount.Style.Remove("display");
                            lblDetailSendUnit.Style.Remove("display");
                        }
                    }

                }

                // Runs on every request, postbacks included. The list is cleared first so items
                // are not added twice, and btnOK_Click depends on the dictionaries filled here.
                lstDataItem.Items.Clear();
                InitDataItem();
            }
            catch (Exception ex)
            {
                // Any failure, including the SessionException from InitData, is rendered as a page
                // message instead of propagating.
                ExceptionHandlerEngine.RenderPageMessage(ex, this);
            }
        }

        /// <summary>
        /// 根据fromSource值处理格式窗口的Title  
        /// <param name="type">fromSource类型</param>
        /// <returns></returns>  
        /// </summary>
        private string FormatTitle(string type)
        {
            // Returns an empty title for any fromSource other than the three handled values.
            string title = string.Empty;
            switch (type)
            {
                case "gzq":
                    // The gzq case asks the cloud service for the tenant id of the user's org and
                    // picks one of two titles by whether it is empty; it needs userInfo already
                    // loaded.
                    string YKJTenantId = cs.GetYKJTenantId(userInfo.OrgId);
                    if (!string.IsNullOrEmpty(YKJTenantId))
                    {
                        title = "友空间消息格式";
                        break;
                    }
                    title = "工作圈消息格式";
                    break;
                case "sms":
                    title = "短信格式";
                    break;
                case "msgContent":
                    title = "消息内容格式";
                    break;
            }
            return title;
        }

        /// <summary>
        /// 向页面注册js变量：messageRule、messageObject
        /// </summary>
        private void RegisterJS()
        {
            // Each value is HTML-encoded and then JavaScript-string-encoded before it is placed
            // inside a single-quoted script literal.
            string messageRule = HttpGetter.GetString("messageRule");
            messageRule = HttpUtility.JavaScriptStringEncode(HttpInterceptor.HtmlEncode(messageRule));

            string messageObject = HttpGetter.GetString("MessageObject");
            messageObject = HttpUtility.JavaScriptStringEncode(HttpInterceptor.HtmlEncode(messageObject));
            // The block is keyed "mc" on typeof(Page), so it is emitted once per page render even
            // if this method ran twice.
            this.Page.ClientScript.RegisterClientScriptBlock(typeof(Page)
                , "mc"
                , "<script type='text/javascript' language='javascript'>var messageRule='" + messageRule + "';messageObject='" + messageObject + "';</script>");
        }

        /// <summary>
        /// 根据权限获取菜单的新增，修改权限
        /// </summary>
        private void SetControlByPrivilege()
        {
            // Privileges are looked up only when menuCode is present; otherwise the default true
            // flags stand.
            menuCode = Request.QueryString["menuCode"];
            if (!string.IsNullOrEmpty(menuCode))
            {
                GetPrivilege();
            }

            // Read-only mode disables the item list, the text box, the image trigger and the OK
            // button.
            if (IsReadOnly)
            {
                lstDataItem.Enabled = false;
                txtVoucher.Enabled = false;
                imgVoucher.Disabled = true;
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// 取得新增/修改权限
        /// </summary>
        private void GetPrivilege()
        {
            // Asks the authorization service separately for the "Add" and "Edit" rights of this
            // menu code; IsReadOnly combines the results with the Action query value.
            IHoldFunctionAuthService service = ServiceFactory.getService() as IHoldFunctionAuthService;
            isHasAdd = service.IsHasAuth(string.Empty, menuCode, "Add");
            isHasUpdate = service.IsHasAuth(string.Empty, menuCode, "Edit");
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Loads the user once per request. A user who is not logged in raises
            // SessionException.
            if (userInfo == null)
            {
                userInfo = TPContext.Current.User as UserInfo;
                if (!userInfo.IsLogin)
                {
                    throw new SessionException();
                }
            }
            // Keeps the raw MessageObject query value for the DTO search and the item builders.
            messageObject = Request.QueryString["MessageObject"];
        }

        /// <summary>
        /// 获取短信模板实体,优先级依次为session、数据库查询已有、未设置时按消息对象查询的格式
        /// </summary>
        /// <returns></returns>
        private SMSTemplateDTO GetSMSTemplateDTO()
        {
            // The same lazy user load as InitData, so this method also works when called from
            // btnOK_Click on a postback.
            if (userInfo == null)
            {
                userInfo = TPContext.Current.User as UserInfo;
                if (!userInfo.IsLogin)
                {
                    throw new SessionException();
                }
            }

            SMSTemplateDTO dto;

            // Lookup order is: the session entry under GetPrefix, then FindByID for idSMS, then a
            // search by message object.
            string id = Request.QueryString["idSMS"];
            string prefix = GetPrefix(); //由datasource_userid_DTOName的格式组成

            if (TPContext.Current.Session[prefix] != null)
            {
                dto = (SMSTemplateDTO)TPContext.Current.Session[prefix];
            }
            else if (!string.IsNullOrEmpty(id))
            {
                dto = smsService.FindByID(id);
            }
            else
            {
                string fromSource = Request.QueryString["fromSource"];
                string messageRule = Request.QueryString["messageRule"];
                string sendTime = Request.QueryString["sendTime"];
                string tempMessageObject = messageObject;

                // For alert messages, MessageObject is resolved through the enum service and the
                // item's Code is used for the search.
                if (messageRule.Equals("AlertMessageSetting", StringComparison.OrdinalIgnoreCase))
                {
                    var messageType = enumService.getEnumItem(messageObject);
                    tempMessageObject = messageType.Code;
                }

                // When sendTime is given, the send-time lookup is tried first and the plain lookup
                // is the fallback when it returns null. Only "sms" uses FindDtoByObject; every
                // other source uses the Gzq lookups.
                if (fromSource == "gzq")
                {
                    if (string.IsNullOrWhiteSpace(sendTime))
                    {
                        dto = smsService.FindDtoByObjectForGzq(tempMessageObject);
                    }
                    else
                    {
                        dto = smsService.FindDtoByObjectForGzq(tempMessageObject, sendTime);
                        if (dto == null)
                        {
                            dto = smsService.FindDtoByObjectForGzq(tempMessageObject);
                        }
                    }
                }
                else if (fromSource == "sms")
                {
                    if (string.IsNullOrWhiteSpace(sendTime))
                    {
                        dto = smsService.FindDtoByObject(tempMessageObject);
                    }
                    else
                    {
                        dto = smsService.FindDtoByObject(tempMessageObject, sendTime);
                        if (dto == null)
                        {
                            dto = smsService.FindDtoByObject(tempMessageObject);
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(sendTime))
                    {
                        dto = smsService.FindDtoByObjectForGzq(tempMessageObject);
                    }
                    else
                    {
                        dto = smsService.FindDtoByObjectForGzq(tempMessageObject, sendTime);
                        if (dto == null)
                        {
                            dto = smsService.FindDtoByObjectForGzq(tempMessageObject);
                        }
                    }
                }
            }

            // Only a found DTO is cached, so a null result is searched for again on the next call.
            if (dto != null)
            {
                TPContext.Current.Session[prefix] = dto;
            }

            return dto;
        }

        /// <summary>
        /// 获取格式窗口打开的目标类型对应的前缀（由datasource_userid_DTOName的格式组成）
        /// </summary>
        /// <returns></returns>
        private string GetPrefix()
        {
            // The key is DataSource_UserID_ plus a suffix chosen by source. For example,
            // DataSource "db1", UserID "7" and fromSource "sms" give "db1_7_SMSTemplateDTO". Other
            // sources give an empty string.
            string fromSource = Request.QueryString["fromSource"];
            string value = string.Empty;

            if (fromSource == "sms")
            {
                value = userInfo.DataSource + "_" + userInfo.UserID + "_SMSTemplateDTO";
            }
            else if (fromSource == "gzq")
            {
                value = userInfo.DataSource + "_" + userInfo.UserID + "_GzqSendContent";
            }
            else if (fromSource == "msgContent")
            {
                value = userInfo.DataSource + "_" + userInfo.UserID + "_MessageContent";
            }

            return value;
        }

        /// <summary>
        /// 根据格式窗口打开时的不同消息式加载不同的可供选择的单据字段值
        /// </summary>
        private void InitDataItem()
        {
            // Each handled rule stores its message-type enum id and fills the list and
            // dictionaries. Any other rule leaves them empty, so GetFormatStr then returns the
            // text unchanged.
            string messageRule = Request.QueryString["messageRule"];
            switch (messageRule)
            {
                case "VoucherMessageSetting":
                    idMessageType = "944";
                    VoucherDataItem();
                    break;
                case "SearchMessageSetting":
                    idMessageType = "947";
                    SearchDataItem();
                    break;
                case "AlertMessageSetting":
                    idMessageType = "946";
                    WarningDataItem();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 将格式字符串中的可供选择的值匹配到
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private IList<string> MatchDataItems(string str)
        {
            // Returns the full text of every bracketed token, in order and with duplicates kept.
            // For example, "Hi [Code], sum [Amount]" gives "[Code]" and "[Amount]".
            IList<string> list = new List<string>();
            // Inside the brackets the pattern allows word characters (in .NET these include CJK
            // letters), spaces, the signs - + * . % /, and ASCII or full-width parenthesised
            // parts.
            Regex reg = new Regex(@"\[(\w*\s*\w*)(\-?)(\+*)(\**)(\.?)(\%?)(\/?)((\(?)(\w*)(\+*)(\-?)(\**)(\.?)(\%?)(\/?)(\)?))*(\w*)((\（?)(\w*)(\/*)(\w*)(\）?))*((\(?)(\w*)(\)?))*\]");

            MatchCollection matches = reg.Matches(str);
            foreach (Match match in matches)
            {
                list.Add(match.Groups[0].Value);
            }
            return list;
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            SMSTemplateDTO smsTemplateDTO;
            // On postback this handler runs after Page_Load, so the dictionaries and messageObject
            // have already been rebuilt from the query string.
            string id = Request.QueryString["idSMS"];
            string sendTime = Request.QueryString["sendTime"];

            // With idSMS, the current template (from session first) is updated and its ID kept.
            // Otherwise a new DTO is built, and its null SubjectTitle forces the conversion below.
            if (!string.IsNullOrEmpty(id))
            {
                smsTemplateDTO = GetSMSTemplateDTO();
                smsTemplateDTO.ID = id;
            }
            else
            {
                smsTemplateDTO = new SMSTemplateDTO();
            }
            string template = txtVoucher.Text.Trim();
            string messageRule = Request.QueryString["messageRule"];

            // The detail count is taken only for voucher messages whose text contains '{'. A
            // ticked box gives -1; otherwise the parsed number is used, and text that does not
            // parse gives 1 (e.g. "5" gives 5, "abc" gives 1).
            if (messageRule.Equals("VoucherMessageSetting", StringComparison.OrdinalIgnoreCase) && template.Contains(leftkh))
            {
                if (chkIsAll.Checked)
                {
                    smsTemplateDTO.SendNum = -1;
                }
                else
                {
                    int n = 1;
                    if (Int32.TryParse(txtDetailCount.Text, out n))
                    {
                        smsTemplateDTO.SendNum = n;
                    }
                    else
                    {
                        smsTemplateDTO.SendNum = 1;
                    }
                }
            }

            // Conversion runs when the title is missing, differs from the typed text ignoring
            // case, or BodyTitle is null. An unchanged text keeps the stored SubjectValue and
            // SelectFields.
            if (smsTemplateDTO == null
                || smsTemplateDTO.SubjectTitle == null
                || string.Compare(smsTemplateDTO.SubjectTitle, template, StringComparison.OrdinalIgnoreCase) != 0
                || smsTemplateDTO.BodyTitle == null
            )
            {
                smsTemplateDTO.SubjectTitle = template;

                // GetFormatStr must run before selectFields is read, because it fills that
                // builder. TrimEnd then strips only trailing commas.
                string str = GetFormatStr(template);
                smsTemplateDTO.SubjectValue = str;
                smsTemplateDTO.SelectFields = selectFields.ToString().TrimEnd(',');
                smsTemplateDTO.MessageType = enumService.getEnumItem(idMessageType);

                // Alert messages store the enum item's Code as MessageObject, matching the code
                // GetSMSTemplateDTO searched with; other rules store the raw query value.
                if (messageRule.Equals("AlertMessageSetting", StringComparison.OrdinalIgnoreCase))
                {
                    var messageType = enumService.getEnumItem(messageObject);
                    smsTemplateDTO.MessageObject = messageType.Code;
                }
                else
                {
                    smsTemplateDTO.MessageObject = messageObject;
                }

                // SendTime changes only when sendTime parses as an integer; otherwise the DTO
                // keeps its earlier value.
                if (!string.IsNullOrEmpty(sendTime))
                {
                    int st = 0;
                    if (Int32.TryParse(sendTime, out st))
                    {
                        smsTemplateDTO.SendTime = st;
                    }
                }
            }

            // userInfo can still be null here when no idSMS was given, and GetPrefix needs it.
            if (userInfo == null)
            {
                userInfo = TPContext.Current.User as UserInfo;
                if (!userInfo.IsLogin)
                {
                    throw new SessionException();
                }
            }

            string prefix = GetPrefix();
            // The result goes to session under the same key that GetSMSTemplateDTO reads first, so
            // reopening the page shows the edited template.
            TPContext.Current.Session[prefix] = smsTemplateDTO;

            lblShow.Text = "<script language='javascript'>PageAlert('" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SettingSuccess") + "');</script>";
        }

        /// <summary>
        /// 将用户输入的内容转为数据库的格式
        /// </summary>
        /// <param name="oldString"></param>
        /// <returns></returns>
        private string GetFormatStr(string oldString)
        {
            // Null or empty input returns an empty string and leaves selectFields untouched.
            if (!(string.IsNullOrEmpty(oldString)))
            {
                string temp = oldString;
                IList<string> list = new List<string>();
                list = MatchDataItems(oldString);

                System.Text.StringBuilder headerFields = new System.Text.StringBuilder();
                System.Text.StringBuilder detailFields = new System.Text.StringBuilder();

                Dictionary<string, System.Text.StringBuilder> SelectFieldListDic = new Dictionary<string, System.Text.StringBuilder>();//需要select的字段

                // Tokens are walked in template order. A token is converted only when it is a key
                // in dicDataItems with a non-null value, so typed text such as "[foo]" stays as it
                // is.
                foreach (string item in list)
                {
                    if (dicDataItems.ContainsKey(item) && dicDataItems[item] != null)
                    {
                        // Values containing "SystemInfo." get no select entry, but their token is
                        // still rewritten below.
                        if (!dicDataItems[item].Contains("SystemInfo."))
                        {
                            if (Request.QueryString["messageRule"].Equals("SearchMessageSetting", StringComparison.OrdinalIgnoreCase))
                            {
                                // Search and alert messages alias each column with the name from
                                // their own dictionary. Alert entries end with ';' and the others
                                // with ','.
                                string str = dicDataItems[item] + " as " + searchDataItems[item] + ",";
                                selectFields.Append(str);

                                SetSelectField(SelectFieldListDic, item, str);
                            }
                            else if (Request.QueryString["messageRule"].Equals("AlertMessageSetting", StringComparison.OrdinalIgnoreCase))
                            {
                                string str = dicDataItems[item] + " as " + warningDataItems[item] + ";";
                                selectFields.Append(str);

                                SetSelectField(SelectFieldListDic, item, str);
                            }
                            else
                            {
                                // Voucher example: "[Code]" mapped to "Dto.Code" appends "Dto.Code
                                // as Dto_Code," and the text later reads "[Dto_Code]".
                                string str = dicDataItems[item] + " as " + dicDataItems[item].Replace(".", "_") + ",";
                                selectFields.Append(str);

                                SetSelectField(SelectFieldListDic, item, str);
                            }


                        }
                        // string.Replace changes every occurrence, so a repeated token is fully
                        // rewritten on its first pass, while its select entry is still appended
                        // once per occurrence.
                        if (Request.QueryString["messageRule"].Equals("SearchMessageSetting", StringComparison.OrdinalIgnoreCase))
                        {
                            temp = temp.Replace(item, "[" + searchDataItems[item] + "]");
                        }
                        else if (Request.QueryString["messageRule"].Equals("AlertMessageSetting", StringComparison.OrdinalIgnoreCase))
                        {
                            temp = temp.Replace(item, "[" + warningDataItems[item] + "]");
                        }
                        else
                        {
                            temp = temp.Replace(item, "[" + dicDataItems[item].Replace(".", "_") + "]");
                        }
                    }

                }

                // Header groups are written first with no prefix, and each detail group follows
                // with '#'. For example: "header:A as A,#Details:B as B,". The "header" key is
                // compared ignoring case.
                foreach (string key in SelectFieldListDic.Keys)
                {
                    if (string.Compare(key, "header", true) == 0)
                    {
                        headerFields.Append(key + ":" + SelectFieldListDic[key]);
                    }
                    else
                    {
                        detailFields.Append('#' + key + ":" + SelectFieldListDic[key]);
                    }
                }

                System.Text.StringBuilder allSelectField = new System.Text.StringBuilder();
                allSelectField.Append(headerFields).Append(detailFields);

                // Only voucher messages swap the flat list for the grouped form; the other rules
                // keep the flat list built above.
                if (Request.QueryString["messageRule"].Equals("VoucherMessageSetting", StringComparison.OrdinalIgnoreCase))
                {
                    selectFields.Clear();
                    selectFields.Append(allSelectField);
                }

                return temp;
            }
            else
            {
                return string.Empty;
            }
        }

        private void SetSelectField(Dictionary<string, System.Text.StringBuilder> SelectFieldListDic, string item, string fieldName)
        {
            // Appends the select entry to every group whose path list contains this item's data
            // path, either "header" or a detail table's ParentFieldName. For non-voucher rules
            // headerDetailItemDic stays empty, so nothing is grouped.
            string curItemValue = dicDataItems[item];
            foreach (string key in headerDetailItemDic.Keys)
            {
                if (headerDetailItemDic[key].Contains(curItemValue))
                {
                    // 将带出表头+带出表体1+带出表体2的情况拆分成 表头、表体1、表体2
                    if (!SelectFieldListDic.ContainsKey(key))
                    {
                        SelectFieldListDic.Add(key, new System.Text.StringBuilder());
                        SelectFieldListDic[key].Append(fieldName);
                    }
                    else
                    {
                        SelectFieldListDic[key].Append(fieldName);
                    }

                }
            }
        }

        /// <summary>
        /// 获取单据明细表的id和名称
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetDetailTableTitleName()
        {
            // Maps each detail table's Title to its ParentFieldName, for tables typed "Table" or
            // empty and not ending in "_sum". Unlike the list builder, it keeps invisible tables.
            // Two tables with the same Title make Dictionary.Add throw.
            Dictionary<string, string> tableNameInfos = new Dictionary<string, string>();
            //非单据消息时不取明细表名称
            if (string.Compare(Request.QueryString["messageRule"], "VoucherMessageSetting", true) != 0)
            {
                return tableNameInfos;
            }

            // On postback messageObject may still be empty here, so the query value is used.
            if (string.IsNullOrEmpty(messageObject))
            {
                messageObject = Request.QueryString["MessageObject"];
            }

            VoucherTypeDTO vouchertypedto = voucherTypeService.FindById(messageObject);

            IVoucherService voucherservice = ServiceFactory.getService() as IVoucherService;
            // The voucher name from the voucher type selects the table layout that is walked
            // below.
            VoucherInfo voucherInfo = voucherservice.getVoucherInfo(vouchertypedto.VoucherName);

            foreach (TableInfo tableinfo in voucherInfo.Tables)
            {
                if (tableinfo.TableType != "ViewTable")
                {
                    if (tableinfo.TableType == "Table" || tableinfo.TableType == string.Empty)
                    {
                        if (tableinfo.Name.EndsWith("_sum", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        tableNameInfos.Add(tableinfo.Title, tableinfo.ParentFieldName);

                    }
                }
            }
            return tableNameInfos;
        }

        private Dictionary<string, string> GetDetailTableTitleName(string messageRule, string messageObject)
        {
            // Builds the same mapping as the parameterless overload, but takes the rule and
            // message object from the caller, as the AJAX check passes client values.
            Dictionary<string, string> tableNameInfos = new Dictionary<string, string>();
            //非单据消息时不取明细表名称
            if (string.Compare(messageRule, "VoucherMessageSetting", true) != 0)
            {
                return tableNameInfos;
            }

            VoucherTypeDTO vouchertypedto = voucherTypeService.FindById(messageObject);

            IVoucherService voucherservice = ServiceFactory.getService() as IVoucherService;
            VoucherInfo voucherInfo = voucherservice.getVoucherInfo(vouchertypedto.VoucherName);

            foreach (TableInfo tableinfo in voucherInfo.Tables)
            {
                if (tableinfo.TableType != "ViewTable")
                {
                    if (tableinfo.TableType == "Table" || tableinfo.TableType == string.Empty)
                    {
                        if (tableinfo.Name.EndsWith("_sum", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        tableNameInfos.Add(tableinfo.Title, tableinfo.ParentFieldName);
                    }
                }
            }
            return tableNameInfos;
        }

        public bool CheckDetailFormalStr(string str, out string errorMsg)
        {
            bool result = true;
            errorMsg = string.Empty;
            int max = 0;
            string tStr = str;
            //判断'{'和'}'个数是否相等
            string[] subStrL = { "{" };
            string[] subStrR = { "}" };
            // Splitting by a brace gives one more part than there are braces, so equal part counts
            // mean equal brace counts (e.g. "a{b}c" gives 2 and 2).
            int cntL = tStr.Split(subStrL, StringSplitOptions.None).Length;
            int cntR = tStr.Split(subStrR, StringSplitOptions.None).Length;
            Dictionary<int, LR> dicLR = new Dictionary<int, LR>();
            if (cntL != cntR)
            {
                errorMsg = "明细格式串‘{’与‘}’个数不匹配！";
                return false;
            }
            //判断'{'和'}'位置是否匹配
            int buyIndex = tStr.IndexOf("{");
            int saleIndex = tStr.IndexOf("}");
            dicLR.Clear();
            // Pairs braces from left to right. Each '{' must come before its '}' and at or after
            // the previous pair's '}', so only flat, non-nested groups pass. "{x}{y}" gives pairs
            // (0,2) and (3,5); "}{" fails at once.
            while ((buyIndex >= 0) && (saleIndex >= 0))
            {
                if ((saleIndex > buyIndex) && (buyIndex >= max))
                {
                    max = saleIndex;
                    LR lr = new LR();
                    lr.L = buyIndex;
                    lr.R = saleIndex;
                    // Pairs are keyed by the position of '{', and the later checks test placement
                    // against these spans.
                    dicLR.Add(buyIndex, lr);
                }
                else
                {
                    errorMsg = "明细格式串‘{’与‘}’位置不匹配！";
                    dicLR.Clear();
                    return false;
                }
                buyIndex = tStr.IndexOf("{", max + 1);
                saleIndex = tStr.IndexOf("}", max + 1);
            }
            // A brace left over after the last pair means nesting or a stray brace. For "{a{b}}",
            // the pair (0,4) is taken, the loop ends because no '{' follows, and the '}' at 5 is
            // reported.
            if ((tStr.IndexOf("{", max + 1) > 0) || (tStr.IndexOf("}", max + 1) > 0))
            {
                errorMsg = "明细格式串‘{’与‘}’位置不匹配！";
                dicLR.Clear();
                return false;
            }

            string strTemp = str;
            //判断{}中的明细项是否都属于同一种明细；
            //判断明细字段是否都包含在{}中
            Dictionary<LR, IList<string>> LRTable = new Dictionary<LR, IList<string>>();

            // Holds the voucher's detail table titles, used to tie each detail token inside braces
            // to one table.
            Dictionary<string, string> titleList = GetDetailTableTitleName();
            IList<string> list = new List<string>();
            list = MatchDataItems(strTemp);

            foreach (string item in list)
            {
                if (dicDataItems.ContainsKey(item) && dicDataItems[item] != null)
                {
                    // Detail tokens are known items ending with "表体)]" that do not start with
                    // "[总"; each occurrence must lie strictly inside a brace pair.
                    if (item.StartsWith("[") && item.EndsWith("表体)]") && !item.StartsWith("[总"))
                    {
                        int last = 0;
                        int cur = 0;
                        // Searches the template from position last for occurrences of the token,
                        // and stops when none is found or last nears the end of the text.
                        while (last > -1)
                        {
                            if (cur > 0)
                            {
                                last = last + cur + item.Length;
                                if (last >= str.Length - 1)
                                {
                                    break;
                                }
                            }
                            cur = str.IndexOf(item, last);
                            if (cur == -1)
                            {
                                break;
                            }
                            bool isIn = false;
                            foreach (LR lr in dicLR.Values)
                            {
                                if ((cur > lr.L) && (cur < lr.R))
                                {
                                    isIn = true;
                                    //单据子表的名称
                                    int L = item.IndexOf("(");
                                    int R = item.IndexOf(")");
                                    // The table name is the text between the first '(' and the
                                    // first ')' of the token; for example, "[A(B)(C)]" gives "B".
                                    string detailTitle = item.Substring(L + 1, R - L - 1);

                                    if (!titleList.ContainsKey(detailTitle))
                                    {//名称不匹配的明细项目也认为是属于含有明细明细项的范围，如[存货档案(关联字段)(表体)]
                                        break;
                                    }
                                    // The first detail title seen in a pair becomes that pair's
                                    // table. A token from another title in the same pair fails the
                                    // check.
                                    if (LRTable.ContainsKey(lr))
                                    {
                                        if (!LRTable[lr].Contains(detailTitle))
                                        {
                                            errorMsg = "在一个{}中不允许存在不同明细中的字段！字段名称：" + item + "放在了(" + LRTable[lr][0] + ")明细表中。";
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        IList<string> tempList = new List<string>();
                                        tempList.Add(detailTitle);
                                        LRTable.Add(lr, tempList);
                                    }
                                    break;
                                }
                            }
                            // An occurrence that lies outside every pair fails the whole check.
                            if (!isIn)
                            {
                                errorMsg = "明细字段：" + item + "没放在{与}中！";
                                dicLR.Clear();
                                return false;
                            }
                        }
                    }
                }
            }
            //判断属于{}中明细是否有[总*(*表体)]明细项，如有提示错误
            foreach (string item in list)
            {
                if (dicDataItems.ContainsKey(item) && dicDataItems[item] != null)
                {
                    // Total tokens start with "[总" and end like detail tokens. They may not appear
                    // in any pair's inner text, which is taken without the braces themselves.
                    if (item.StartsWith("[总") && item.EndsWith("表体)]"))
                    {
                        foreach (LR lr in dicLR.Values)
                        {
                            string s = str.Substring(lr.L + 1, lr.R - lr.L - 1);
                            if (s.Contains(item))
                            {
                                errorMsg = "在一个{}中不允许存在汇总字段。这里：" + item + "字段出现在{}中。";
                                return false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        #region 提供ui页面校验验证接口
        /// <summary>
        /// AJAX entry point. Returns an empty string when the template passes, otherwise the first
        /// error message found.
        /// </summary>
        [AjaxMethod]
        public string GetCheckDetailFormalStr(string str, string messageRule, string messageObject, List<VoucherItemKeyVlaue> objList)
        {
            string errorMsg = string.Empty;
            CheckDetailFormalStr(str, messageRule, messageObject, objList, out errorMsg);
            return errorMsg;
        }
        #endregion

        public bool CheckDetailFormalStr(string str, string messageRule, string messageObject, List<VoucherItemKeyVlaue> VoucherItemKeyVlaueList, out string errorMsg)
        {
            // Applies the same brace and placement rules as the other overload. Here the item
            // labels come from the caller's list, messages come from resources with the words
            // "item" and "detailTableName" replaced, and a final step checks detail-count tokens
            // against detail tables.
            bool result = true;
            errorMsg = string.Empty;
            int max = 0;
            string tStr = str;
            //判断'{'和'}'个数是否相等
            string[] subStrL = { "{" };
            string[] subStrR = { "}" };
            int cntL = tStr.Split(subStrL, StringSplitOptions.None).Length;
            int cntR = tStr.Split(subStrR, StringSplitOptions.None).Length;
            Dictionary<int, LR> dicLR = new Dictionary<int, LR>();
            if (cntL != cntR)
            {
                errorMsg = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateBraceCountError");
                return false;
            }
            //判断'{'和'}'位置是否匹配
            int buyIndex = tStr.IndexOf("{");
            int saleIndex = tStr.IndexOf("}");
            dicLR.Clear();
            while ((buyIndex >= 0) && (saleIndex >= 0))
            {
                if ((saleIndex > buyIndex) && (buyIndex >= max))
                {
                    max = saleIndex;
                    LR lr = new LR();
                    lr.L = buyIndex;
                    lr.R = saleIndex;
                    dicLR.Add(buyIndex, lr);
                }
                else
                {
                    errorMsg = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateBracePositionError");
                    dicLR.Clear();
                    return false;
                }
                buyIndex = tStr.IndexOf("{", max + 1);
                saleIndex = tStr.IndexOf("}", max + 1);
            }
            if ((tStr.IndexOf("{", max + 1) > 0) || (tStr.IndexOf("}", max + 1) > 0))
            {
                errorMsg = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateBracePositionError");
                dicLR.Clear();
                return false;
            }

            string strTemp = str;
            ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplatePreSum");
            //判断{}中的明细项是否都属于同一种明细；
            //判断明细字段是否都包含在{}中
            Dictionary<LR, IList<string>> LRTable = new Dictionary<LR, IList<string>>();

            Dictionary<string, string> titleList = GetDetailTableTitleName(messageRule, messageObject);
            IList<string> list = new List<string>();

            var dicDataItems = new Dictionary<string, string>();
            foreach (VoucherItemKeyVlaue itemvlaue in VoucherItemKeyVlaueList)
            {
                // Duplicate ItemKey values make Dictionary.Add throw. This local dictionary hides
                // the page field, so the checks below use only the caller's items.
                dicDataItems.Add(itemvlaue.ItemKey, itemvlaue.ItemValue);
            }
            list = MatchDataItems(strTemp);

            foreach (string item in list)
            {
                if (dicDataItems.ContainsKey(item) && dicDataItems[item] != null)
                {
                    if (item.StartsWith("[") && item.EndsWith("表体)]") && !item.StartsWith("[总"))
                    {
                        int last = 0;
                        int cur = 0;
                        while (last > -1)
                        {
                            if (cur > 0)
                            {
                                last = last + cur + item.Length;
                                if (last >= str.Length - 1)
                                {
                                    break;
                                }
                            }
                            cur = str.IndexOf(item, last);
                            if (cur == -1)
                            {
                                break;
                            }
                            bool isIn = false;
                            foreach (LR lr in dicLR.Values)
                            {
                                if ((cur > lr.L) && (cur < lr.R))
                                {
                                    isIn = true;
                                    //单据子表的名称
                                    int L = item.IndexOf("(");
                                    int R = item.IndexOf(")");
                                    string detailTitle = item.Substring(L + 1, R - L - 1);
                                    if (!titleList.ContainsKey(detailTitle))
                                    {
                                        //名称不匹配的明细项目也认为是属于含有明细明细项的范围，如[存货档案(关联字段)(表体)]
                                        break;
                                    }
                                    if (LRTable.ContainsKey(lr))
                                    {
                                        if (!LRTable[lr].Contains(detailTitle))
                                        {
                                            errorMsg = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateDiffVouItemInBraceError");
                                            // Fills in the offending token and the title already
                                            // bound to that brace pair.
                                            errorMsg = errorMsg.Replace("item", item).Replace("detailTableName", LRTable[lr][0]);

                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        IList<string> tempList = new List<string>();
                                        tempList.Add(detailTitle);
                                        LRTable.Add(lr, tempList);
                                    }
                                    break;
                                }
                            }
                            if (!isIn)
                            {
                                errorMsg = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateVouItemNotInBraceError");
                                errorMsg = errorMsg.Replace("item", item);
                                dicLR.Clear();
                                return false;
                            }
                        }
                    }
                }
            }
            //判断属于{}中明细是否有[总*(*表体)]明细项，如有提示错误
            foreach (String item in list)
            {
                if (dicDataItems.ContainsKey(item) && dicDataItems[item] != null)
                {
                    if (item.StartsWith("[总") && item.EndsWith("表体)]"))
                    {
                        foreach (LR lr in dicLR.Values)
                        {
                            string s = str.Substring(lr.L + 1, lr.R - lr.L - 1);
                            if (s.Contains(item))
                            {
                                errorMsg = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateSumItemInBraceError");
                                errorMsg = errorMsg.Replace("item", item);

                                return false;
                            }
                        }
                    }
                }
            }


            //检查单据明细数量个数是否设置了
            if (titleList != null && titleList.Count == 1)
            {
                // With exactly one detail table, the plain detail-count token needs a detail token
                // somewhere.
                errorMsg = HandleSingleDetail(list);
            }
            else if (titleList != null && titleList.Count > 1)
            {
                // With several detail tables, each table's count token needs a detail or total
                // token of the same table. With no tables, or for non-voucher rules, neither check
                // runs.
                errorMsg = HandleMoreDetail(list);
            }

            if (!string.IsNullOrWhiteSpace(errorMsg))
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// 处理只有一个子表时
        /// </summary>
        /// <param name="voucherItems"></param>
        /// <returns></returns>
        private string HandleSingleDetail(IList<string> voucherItems)
        {
            // Fails only when "[明细数量]" is present and no token ends with "(表体)]". The message is
            // formatted with those two literals as its arguments.
            bool hasControl = true;
            bool hasDetail = false;
            bool hasDetailCount = false;

            foreach (string item in voucherItems)
            {
                if (item == "[明细数量]")
                {
                    hasDetailCount = true;
                }
                if (item.EndsWith("(表体)]"))
                {
                    hasDetail = true;
                }
            }

            if (hasDetailCount && !hasDetail)
            {
                hasControl = false;
            }

            string msg = string.Empty;
            if (!hasControl)
            {
                string format = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateDetailCountError");
                msg = string.Format(format, "[明细数量]", "表体");
            }
            return msg;
        }

        /// <summary>
        /// 处理明细子表大于1个时
        /// </summary>
        /// <param name="voucherItems"></param>
        /// <returns></returns>
        private string HandleMoreDetail(IList<string> voucherItems)
        {
            // Collects the per-table detail-count tokens and the tables named by detail tokens,
            // then reports the first count token whose table has no detail token.
            string msg = string.Empty;
            Dictionary<string, string> detailCountCtrls = new Dictionary<string, string>();
            IList<string> detailItems = new List<string>();
            foreach (string item in voucherItems)
            {
                if (item.EndsWith("明细数量]"))
                {
                    // The key is the token with "[", the count suffix and dots removed; for
                    // example, "[Order.明细数量]" gives "Order".
                    string key = item.Replace("明细数量]", string.Empty).Replace("[", string.Empty).Replace(".", string.Empty);
                    if (!detailCountCtrls.ContainsKey(key) && !string.IsNullOrWhiteSpace(key))
                    {
                        detailCountCtrls.Add(key, item);
                    }
                }

                if (item.EndsWith("(表体)]"))
                {
                    // The table name is the text between "[" and the first '.', with every "总"
                    // removed; for example, "[总Order.Qty(表体)]" gives "Order". Tokens without a '.'
                    // contribute nothing.
                    string value = item.IndexOf('.') > 0 ? item.Substring(1, item.IndexOf('.') - 1) : string.Empty;
                    if (value.StartsWith("总"))
                    {
                        value = value.Replace("总", string.Empty);
                    }
                    if (!detailItems.Contains(value) && !string.IsNullOrWhiteSpace(value))
                    {
                        detailItems.Add(value);
                    }
                }
            }

            foreach (string key in detailCountCtrls.Keys)
            {
                // Only the first unmatched key is reported, because the loop breaks after
                // formatting it.
                if (!detailItems.Contains(key))
                {
                    string format = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SMSTemplateDetailCountError");
                    msg = string.Format(format, detailCountCtrls[key], key);
                    break;
                }
            }

            return msg;
        }

        /// <summary>
        /// 获取单据的可供选择的字段
        /// </summary>
        private void VoucherDataItem()
        {
            // On postback messageObject is empty until this point, so the query value is used.
            if (string.IsNullOrEmpty(messageObject))
            {
                messageObject = Request.QueryString["MessageObject"];
            }
            //获取单据类型
            VoucherTypeDTO vouchertypedto = voucherTypeService.FindById(messageObject);
            // The "header" group must exist before the voucher-name item and GetVoucherDataItem
            // add paths to it.
            if (!headerDetailItemDic.ContainsKey("header"))
            {
                headerDetailItemDic.Add("header", new List<string>());
            }

            // For every voucher type except code "AA1041" (compared upper-case), a voucher-name
            // item is added. Its SystemInfo. value keeps it out of the select list in
            // GetFormatStr.
            if (vouchertypedto.Code.ToUpper() != "AA1041")
            {
                ListItem item = new ListItem();
                item.Text = "[" + ResourceHelper.GetResourceValue("SM", "SM_MC_VoucherName") + "]";
                item.Value = "SystemInfo." + vouchertypedto.VoucherName; ;
                dicDataItems[item.Text] = item.Value;
                lstDataItem.Items.Add(item);
                headerDetailItemDic["header"].Add(item.Value);
            }

            try
            {
                //查询消息的带出字段表
                IMessageAssociateInfo messageassociate = ServiceFactory.getService() as IMessageAssociateInfo;
                string strWhere = string.Format(" messageobject=N'{0}' and associatetype=N'938'", (messageObject ?? string.Empty).Replace("'", "''"));
                messageassociate.FindDTO(strWhere);

                // Builds the header fields, detail fields, count items and braces for this
                // voucher.
                GetVoucherDataItem(vouchertypedto.VoucherName);
            }
            catch (Exception)
            {
                // Any exception in the lookups or the list building becomes an alert script in
                // lblShow; items added before the failure stay in the list.
                lblShow.Text = "<script language='javascript'>PageAlert('" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_ColumnIsError") + "');</script>";
            }

        }

        private void SetDetailCountItem(string detailName, string title, bool isMoreDetail)
        {
            // With several detail tables the label carries the table title, as "[Title.<count
            // text>]"; with one table it is just "[<count text>]". The value
            // SystemInfo.<ParentFieldName>.DetailCount gets no select entry but is still rewritten
            // in the text.
            ListItem detailCountItem = new ListItem();
            if (isMoreDetail)
            {
                detailCountItem.Text = string.Format("[{0}.{1}]", title, ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_DetailCount"));
                detailCountItem.Value = string.Format("SystemInfo.{0}.DetailCount", detailName);
            }
            else
            {
                detailCountItem.Text = string.Format("[{0}]", ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_DetailCount"));
                detailCountItem.Value = string.Format("SystemInfo.{0}.DetailCount", detailName);
            }
            dicDataItems[detailCountItem.Text] = detailCountItem.Value;
            lstDataItem.Items.Add(detailCountItem);

            if (!headerDetailItemDic.ContainsKey("header"))
            {
                headerDetailItemDic.Add("header", new List<string>());
            }
            headerDetailItemDic["header"].Add(detailCountItem.Value);
        }

        /// <summary>
        /// 获取单据的可供选择的字段的内部循环
        /// </summary>
        /// <param name="voucherName"></param>
        private void GetVoucherDataItem(string voucherName)
        {
            IVoucherService voucherservice = ServiceFactory.getService() as IVoucherService;
            VoucherInfo voucherInfo = voucherservice.getVoucherInfo(voucherName);

            //单据主表的字段设置
            IList<string> dtoItemNameList = new List<string>();
            ISMSTemplate sms = ServiceFactory.getService() as ISMSTemplate;
            // Header fields whose ControlID, lower-cased, is in the DTO's develop-field list are
            // left out.
            dtoItemNameList = sms.getDTODevelopFields(voucherInfo.DtoName);

            string tfName = Request.QueryString["fromSource"];
            // Sources other than gzq and msgContent get detail columns, count items and braces for
            // every visible detail table. gzq and msgContent get only total columns, plus count
            // items for tables that GetTableInfoNameList returns.
            bool isNeedDetailCountKh = (tfName == "gzq" || tfName == "msgContent") ? false : true;

            foreach (LabelControlInfo item in voucherInfo.LabelControls)
            {
                if (item.ShowSysField)
                {
                    ListItem dic = new ListItem();
                    dic.Text = "[" + item.Title + "]";
                    if (string.IsNullOrEmpty(item.ControlID) || !dtoItemNameList.Contains(item.ControlID.ToLower()))
                    {
                        string fieldstr = getOpathstr(item);
                        dic.Value = voucherInfo.DtoName + "." + fieldstr;
                        lstDataItem.Items.Add(dic);
                        dicDataItems[dic.Text] = dic.Value;
                        if (!headerDetailItemDic["header"].Contains(dic.Value))
                        {
                            headerDetailItemDic["header"].Add(dic.Value);
                        }
                    }
                }
            }

            //明细子表
            int visibleTableCount = 0; //计算表体表的个数

            // Counts visible detail tables that do not end in "_sum". More than one switches
            // labels to the "Title.Column" form.
            foreach (var tmp in voucherInfo.Tables)
            {
                if (tmp.TableType == "Table" || tmp.TableType == string.Empty)
                {
                    if (!tmp.Name.EndsWith("_sum", StringComparison.OrdinalIgnoreCase) && tmp.Visible)
                    {
                        visibleTableCount++;
                    }
                }
            }

            bool isMoreDetail = false;
            if (visibleTableCount > 1)
            {
                isMoreDetail = true;
            }

            // Names the tables that have a listable total column; used for the gzq and msgContent
            // count items.
            IList<string> member = GetTableInfoNameList(voucherInfo);
            foreach (TableInfo tableinfo in voucherInfo.Tables)
            {
                if (tableinfo.TableType != "ViewTable")
                {
                    if (tableinfo.TableType == "Table" || tableinfo.TableType == string.Empty)
                    {
                        if (tableinfo.Name.EndsWith("_sum", StringComparison.OrdinalIgnoreCase) || !tableinfo.Visible)
                        {
                            continue;
                        }

                        if (isNeedDetailCountKh)
                        {
                            //设置[明细数量]项
                            SetDetailCountItem(tableinfo.ParentFieldName, tableinfo.Title, isMoreDetail);

                            AddTableColumn3(tableinfo, isMoreDetail, isNeedDetailCountKh);
                            continue;
                        }

                        if (member.Contains(tableinfo.ParentFieldName))
                        {
                            //设置[明细数量]项
                            SetDetailCountItem(tableinfo.ParentFieldName, tableinfo.Title, isMoreDetail);
                        }
                        AddTableColumn3(tableinfo, isMoreDetail, isNeedDetailCountKh);
                    }
                }
            }

            // Braces are offered only for sources other than gzq and msgContent, and only when at
            // least one detail table is visible. The ContainsKey checks keep repeat calls from
            // listing them twice.
            if (visibleTableCount > 0)
            {
                if (isNeedDetailCountKh)
                {
                    //添加'{'项
                    ListItem left = new ListItem();
                    left.Text = leftkh;//"{";
                    left.Value = leftkh;//"{";
                    if (!dicDataItems.ContainsKey(left.Text))
                    {
                        lstDataItem.Items.Add(left);
                        dicDataItems[left.Text] = left.Value;
                    }
                    //添加'}'项
                    ListItem right = new ListItem();
                    right.Text = rightkh;// "}";
                    right.Value = rightkh;//"}";
                    if (!dicDataItems.ContainsKey(right.Text))
                    {
                        lstDataItem.Items.Add(right);
                        dicDataItems[right.Text] = right.Value;
                    }
                }
            }
        }

        private string getOpathstr(LabelControlInfo lcinfo)
        {
            // Builds a dot path from the label control. With a link field, the path starts with
            // that field; dto and Enum types end in the show field or ".name". For example, link
            // "Customer", show "Name" and type dto give "Customer.Name".
            string optrStr = string.Empty;

            if (!string.IsNullOrEmpty(lcinfo.RefLinkField))
            {
                // 参照关联字段+参照展示字段
                // 参照关联字段+字段名
                if (!string.IsNullOrEmpty(lcinfo.RefShowField))
                {
                    if (string.Compare(lcinfo.FieldType, "dto", true) == 0 || string.Compare(lcinfo.FieldType, "Enum", true) == 0)
                    {
                        optrStr = lcinfo.RefLinkField + "." + lcinfo.RefShowField;
                    }
                    else if (!lcinfo.RefLinkField.EndsWith("dto", StringComparison.CurrentCultureIgnoreCase))
                    {
                        optrStr = lcinfo.RefLinkField + "." + lcinfo.RefShowField;
                    }
                    else
                    {
                        optrStr = lcinfo.FieldName + "." + lcinfo.RefShowField;
                    }

                }
                else
                {
                    if (string.Compare(lcinfo.FieldType, "dto", true) == 0 || string.Compare(lcinfo.FieldType, "Enum", true) == 0)
                    {
                        optrStr = lcinfo.RefLinkField + "." + lcinfo.FieldName + ".name";
                    }
                    else
                    {
                        optrStr = lcinfo.RefLinkField + "." + lcinfo.FieldName;
                    }
                }
            }
            else
            {
                // 展示名称字段+字段名
                if (!string.IsNullOrEmpty(lcinfo.RefShowField))
                {
                    if (string.Compare(lcinfo.FieldType, "dto", true) == 0 || string.Compare(lcinfo.FieldType, "Enum", true) == 0)
                    {
                        optrStr = lcinfo.FieldName + "." + lcinfo.RefShowField;
                    }
                    else if (!string.IsNullOrEmpty(lcinfo.RefDTOName))
                    {
                        optrStr = lcinfo.FieldName;
                    }
                }
                else
                {
                    //字段名
                    if (string.Compare(lcinfo.FieldType, "dto", true) == 0 || string.Compare(lcinfo.FieldType, "Enum", true) == 0)
                    {
                        optrStr = lcinfo.FieldName + ".name";
                    }
                    else
                    {
                        optrStr = lcinfo.FieldName;
                    }
                }
            }
            return optrStr;
        }

        private IList<string> GetDTODevelopFieldList(string dtoname)
        {
            // Returns the DTO's develop-field names; callers compare lower-cased paths against
            // this list.
            IList<string> rtnList = new List<string>();
            ISMSTemplate sms = ServiceFactory.getService() as ISMSTemplate;
            rtnList = sms.getDTODevelopFields(dtoname);
            return rtnList;
        }

        private IList<string> GetTableInfoNameList(VoucherInfo voucherInfo)
        {
            // Returns the ParentFieldName of each non-"_sum" detail table, visible or not, that
            // has at least one displayed, total-able column whose path is not in the table DTO's
            // develop fields.
            IList<string> list = new List<string>();

            foreach (TableInfo tableinfo in voucherInfo.Tables)
            {
                if (tableinfo.TableType != "ViewTable")
                {
                    if (tableinfo.TableType == "Table" || tableinfo.TableType == string.Empty)
                    {
                        if (tableinfo.Name.EndsWith("_sum", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        string dtoname = tableinfo.DtoName;
                        IList<string> dtoItemNameList = this.GetDTODevelopFieldList(dtoname);
                        foreach (TableColumnInfo column in tableinfo.Columns)
                        {
                            if (column.ShowSysField && column.AllowTotal)
                            {
                                ListItem dic = new ListItem();

                                if (column.RefLinkField + string.Empty != string.Empty)
                                {
                                    dic.Value = column.RefLinkField + "." + column.FieldName;
                                }
                                else if (column.EnumName + string.Empty != string.Empty && column.FieldType.ToLower() != "string")
                                {
                                    dic.Value = column.FieldName + ".Name";
                                }
                                else if (column.RefDtoName + string.Empty != string.Empty && column.FieldType.ToLower() != "string")
                                {
                                    dic.Value = column.FieldName + ".Name";
                                }
                                else
                                {
                                    dic.Value = column.FieldName;
                                }

                                if (string.IsNullOrEmpty(dic.Value) || !dtoItemNameList.Contains(dic.Value.ToLower()))
                                {
                                    list.Add(tableinfo.ParentFieldName);
                                    // Stops at the first such column, so each table appears at
                                    // most once.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }

        private void AddTableColumn3(TableInfo tinfo, bool isMoreDetail, bool isNeedDetailField)
        {
            // Each call asks the service for this table DTO's develop fields. Columns whose path
            // is in that list are not offered.
            IList<string> dtolist = new List<string>();
            ISMSTemplate sms = ServiceFactory.getService() as ISMSTemplate;
            string dtoname = tinfo.DtoName;
            dtolist = sms.getDTODevelopFields(dtoname);

            // Each table gets its own path group keyed by ParentFieldName, so SetSelectField can
            // file its select entries under that table.
            if (!headerDetailItemDic.ContainsKey(tinfo.ParentFieldName))
            {
                headerDetailItemDic.Add(tinfo.ParentFieldName, new List<string>());
            }

            // Detail columns are listed only when isNeedDetailField is true; total columns are
            // listed in both cases.
            if (isNeedDetailField)
            {
                foreach (TableColumnInfo tablecolumninfo in tinfo.Columns)
                {
                    if (tablecolumninfo.ShowSysField)
                    {
                        ListItem dic = new ListItem();

                        if (tablecolumninfo.RefLinkField + string.Empty != string.Empty)
                        {
                            //关联字段
                            if (tablecolumninfo.FieldType.ToLower() == "dto")
                            {
                                dic.Value = tablecolumninfo.RefLinkField + "." + tablecolumninfo.FieldName + ".Name";
                            }
                            else
                            {
                                dic.Value = tablecolumninfo.RefLinkField + "." + tablecolumninfo.FieldName;
                            }
                        }
                        else if (tablecolumninfo.EnumName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                        {
                            //属于枚举,不是string类型
                            dic.Value = tablecolumninfo.FieldName + ".Name";
                        }
                        else if (tablecolumninfo.RefDtoName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                        {
                            //属于参照,不是string类型
                            dic.Value = tablecolumninfo.FieldName + ".Name";
                        }
                        else
                        {
                            dic.Value = tablecolumninfo.FieldName;
                        }


                        // Several tables give labels like "[Details.Qty(<detail text>)]"; one
                        // table gives "[Qty(<detail text>)]".
                        if (isMoreDetail)
                        {
                            dic.Text = "[" + tinfo.Title + "." + tablecolumninfo.Title + "(" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherDetail") + ")]";
                        }
                        else
                        {
                            dic.Text = "[" + tablecolumninfo.Title + "(" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherDetail") + ")]";
                        }

                        // The develop-field test uses the path before the table prefix. Kept
                        // columns get "ParentFieldName." in front; for example, "Qty" in table
                        // "Details" gives "Details.Qty".
                        if (string.IsNullOrEmpty(dic.Value) || !dtolist.Contains(dic.Value.ToLower()))
                        {
                            dic.Value = tinfo.ParentFieldName + "." + dic.Value;
                            // Inventory image columns are never offered; they are matched by label
                            // or by path suffix, ignoring case.
                            if (string.Compare(dic.Text, "[存货图片(表体)]", true) == 0 || dic.Value.EndsWith(".Inventory.ImageFile", StringComparison.CurrentCultureIgnoreCase))
                            {
                                continue;
                            }
                            lstDataItem.Items.Add(dic);
                            dicDataItems[dic.Text] = dic.Value;
                            if (!headerDetailItemDic[tinfo.ParentFieldName].Contains(dic.Value))
                            {
                                headerDetailItemDic[tinfo.ParentFieldName].Add(dic.Value);
                            }
                        }
                    }
                }
            }

            foreach (TableColumnInfo tablecolumninfo in tinfo.Columns)
            {
                if (tablecolumninfo.ShowSysField && tablecolumninfo.AllowTotal)
                {
                    ListItem dic = new ListItem();

                    if (tablecolumninfo.RefLinkField + string.Empty != string.Empty)
                    {
                        dic.Value = tablecolumninfo.RefLinkField + "." + tablecolumninfo.FieldName;
                    }
                    else if (tablecolumninfo.EnumName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else if (tablecolumninfo.RefDtoName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else
                    {
                        dic.Value = tablecolumninfo.FieldName;
                    }

                    if (isMoreDetail)
                    {
                        // Total labels start with "[总", the marker that CheckDetailFormalStr uses
                        // to keep totals out of braces and that HandleMoreDetail strips.
                        dic.Text = "[总" + tinfo.Title + "." + tablecolumninfo.Title + "(" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherDetail") + ")]";
                    }
                    else
                    {
                        dic.Text = "[总" + tablecolumninfo.Title + "(" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherDetail") + ")]";
                    }
                    if (string.IsNullOrEmpty(dic.Value) || !dtolist.Contains(dic.Value.ToLower()))
                    {
                        dic.Value = tinfo.ParentFieldName + "." + dic.Value;
                        lstDataItem.Items.Add(dic);
                        dicDataItems[dic.Text] = dic.Value;

                        if (!headerDetailItemDic[tinfo.ParentFieldName].Contains(dic.Value))
                        {
                            headerDetailItemDic[tinfo.ParentFieldName].Add(dic.Value);
                        }
                    }
                }
            }
        }

        private void AddTableColumn2(TableInfo tinfo)
        {
            // Lists a table's displayed columns, then the braces, then its total columns. Unlike
            // AddTableColumn3, it has no develop-field filter or group bookkeeping, and it adds
            // the braces without checking for them.
            foreach (TableColumnInfo tablecolumninfo in tinfo.Columns)
            {
                if (tablecolumninfo.ShowSysField)
                {
                    ListItem dic = new ListItem();
                    if (tablecolumninfo.RefLinkField + string.Empty != string.Empty)
                    {
                        dic.Value = tablecolumninfo.RefLinkField + "." + tablecolumninfo.FieldName;
                    }
                    else if (tablecolumninfo.EnumName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else if (tablecolumninfo.RefDtoName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else
                    {
                        dic.Value = tablecolumninfo.FieldName;
                    }
                    dic.Text = "[" + tablecolumninfo.Title + "(" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherDetail") + ")]";
                    dic.Value = tinfo.ParentFieldName + "." + dic.Value;
                    // The image column is skipped by label or by one exact path, both compared
                    // ignoring case.
                    if (string.Compare(dic.Text, "[存货图片(表体)]", true) == 0 || string.Compare(dic.Value, "SaleDeliveryDetails.Inventory.ImageFile", true) == 0)
                    {
                        continue;
                    }
                    lstDataItem.Items.Add(dic);
                    dicDataItems[dic.Text] = dic.Value;
                }
            }

            ListItem left = new ListItem();
            left.Text = leftkh;//"{";
            left.Value = leftkh;//"{";
            lstDataItem.Items.Add(left);
            dicDataItems[left.Text] = left.Value;

            ListItem right = new ListItem();
            right.Text = rightkh;//"}";
            right.Value = rightkh;//"}";
            lstDataItem.Items.Add(right);
            dicDataItems[right.Text] = right.Value;

            foreach (TableColumnInfo tablecolumninfo in tinfo.Columns)
            {
                if (tablecolumninfo.ShowSysField && tablecolumninfo.AllowTotal)
                {
                    ListItem dic = new ListItem();

                    if (tablecolumninfo.RefLinkField + string.Empty != string.Empty)
                    {
                        dic.Value = tablecolumninfo.RefLinkField + "." + tablecolumninfo.FieldName;
                    }
                    else if (tablecolumninfo.EnumName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else if (tablecolumninfo.RefDtoName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else
                    {
                        dic.Value = tablecolumninfo.FieldName;
                    }

                    dic.Text = "[总" + tablecolumninfo.Title + "(" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherDetail") + ")]";
                    dic.Value = tinfo.ParentFieldName + "." + dic.Value;
                    lstDataItem.Items.Add(dic);
                    dicDataItems[dic.Text] = dic.Value;
                }
            }
        }

        private void AddTableColumn(TableInfo tinfo)
        {
            // Lists only the displayed, total-able columns of a table, labelled with the "[总"
            // prefix and stored as ParentFieldName plus the column path.
            foreach (TableColumnInfo tablecolumninfo in tinfo.Columns)
            {
                if (tablecolumninfo.ShowSysField && tablecolumninfo.AllowTotal)
                {
                    ListItem dic = new ListItem();
                    if (tablecolumninfo.RefLinkField + string.Empty != string.Empty)
                    {
                        dic.Value = tablecolumninfo.RefLinkField + "." + tablecolumninfo.FieldName;
                    }
                    else if (tablecolumninfo.EnumName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else if (tablecolumninfo.RefDtoName + string.Empty != string.Empty && tablecolumninfo.FieldType.ToLower() != "string")
                    {
                        dic.Value = tablecolumninfo.FieldName + ".Name";
                    }
                    else
                    {
                        dic.Value = tablecolumninfo.FieldName;
                    }
                    dic.Text = "[总" + tablecolumninfo.Title + "(" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherDetail") + ")]";
                    dic.Value = tinfo.ParentFieldName + "." + dic.Value;
                    lstDataItem.Items.Add(dic);
                    dicDataItems[dic.Text] = dic.Value;
                }
            }
        }

        /// <summary>
        /// 带出字段需要在打印模板上配置中直接带出的字段重新设置一下
        /// </summary>
        /// <param name="oldField"></param>
        /// <returns></returns>
        private string FormatFieldByPrintTemplate(string oldField)
        {
            // Prefixes the field with the associatefield value of the first association row of
            // type 936 for this message object; for example, "Dto" and "Code" give "Dto.Code".
            // Without a row it shows an alert and returns "." plus the field.
            string strDTO = string.Empty;
            IMessageAssociateInfo messageassociate = ServiceFactory.getService() as IMessageAssociateInfo;
            // Single quotes in the message object are doubled before it is placed inside the
            // quoted filter literal.
            UFTable printTemplate = messageassociate.FindTable("associatefield", string.Format("messageobject='{0}' and associatetype='936'", (messageObject ?? string.Empty).Replace("'", "''")));
            if (printTemplate.Count > 0)
            {
                strDTO = printTemplate.DataTable.Rows[0]["associatefield"].ToString();
            }
            else
            {
                lblShow.Text = "<script language='javascript'>PageAlert('" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_VoucherName") + "');</script>";
            }
            return strDTO + "." + oldField;
        }

        /// <summary>
        /// 获取单据表头可供选择的字段
        /// </summary>
        /// <param name="headInfos"></param>
        private void GetVoucherFieldDataItem(IList<LabelControlInfo> headInfos)
        {
            // Labels are "[Title]" and values are FieldName, with ".Name" added for DTO and Enum
            // types. The same label twice keeps both list entries but only the last dictionary
            // value.
            if (headInfos.Count > 0)
            {
                foreach (LabelControlInfo item in headInfos)
                {
                    ListItem dic = new ListItem();
                    string itemKey = "[" + item.Title + "]";
                    string tempStr = string.Empty;
                    dic.Text = itemKey;
                    if (string.Equals(item.FieldType, "DTO", StringComparison.OrdinalIgnoreCase) || string.Equals(item.FieldType, "Enum", StringComparison.OrdinalIgnoreCase))
                    {
                        tempStr = item.FieldName + ".Name";
                    }
                    else
                    {
                        tempStr = item.FieldName;
                    }
                    dic.Value = tempStr;

                    lstDataItem.Items.Add(dic);
                    dicDataItems[itemKey] = tempStr;
                }
            }
        }

        /// <summary>
        /// 获取单据表体可供选择的字段
        /// </summary>
        /// <param name="detailInfos"></param>
        private void GetVoucherDetailDataItem(IList<TableInfo> detailInfos)
        {
            // Applies the same mapping to detail columns without a table prefix, so columns of
            // different tables with one title share a dictionary key and the later one wins.
            foreach (TableInfo item in detailInfos)
            {
                foreach (TableColumnInfo column in item.Columns)
                {
                    ListItem dic = new ListItem();
                    string itemKey = "[" + column.Title + "]";
                    string tempStr = string.Empty;
                    dic.Text = itemKey;
                    if (string.Equals(column.FieldType, "DTO", StringComparison.OrdinalIgnoreCase) || string.Equals(column.FieldType, "Enum", StringComparison.OrdinalIgnoreCase))
                    {
                        tempStr = column.FieldName + ".Name";
                    }
                    else
                    {
                        tempStr = column.FieldName;
                    }
                    dic.Value = tempStr;

                    lstDataItem.Items.Add(dic);

                    dicDataItems[itemKey] = tempStr;
                }
            }

        }

        /// <summary>
        /// 获取查询方案的可供选择的字段
        /// </summary>
        private void SearchDataItem()
        {
            // Sets the hint text, then offers two system items and the report's displayable
            // columns.
            Literal24.Text = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SearchInfo");
            if (string.IsNullOrEmpty(messageObject))
            {
                messageObject = Request.QueryString["MessageObject"];
            }
            // The enum item's Code names both the search-name system value and the report whose
            // columns are listed.
            EnumItem item = enumService.getEnumItem(messageObject);
            ListItem dic1 = new ListItem();
            dic1.Text = "[" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_DetailCount") + "]"; ;
            dic1.Value = "SystemInfo.DetailCount";
            dicDataItems[dic1.Text] = dic1.Value;
            // Aliases replace dots with underscores; for example, "SystemInfo.DetailCount" becomes
            // "SystemInfo_DetailCount".
            searchDataItems[dic1.Text] = dic1.Value.Replace(".", "_");
            lstDataItem.Items.Add(dic1);

            ListItem dic = new ListItem();
            dic.Text = "[" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_SearchName") + "]"; ;
            dic.Value = "SystemInfo." + item.Code;
            dicDataItems[dic.Text] = dic.Value;
            searchDataItems[dic.Text] = dic.Value.Replace(".", "_");
            lstDataItem.Items.Add(dic);

            try
            {
                IReportService reportService = ServiceFactory.getService() as IReportService;
                IList<ReportTableCol> cols = reportService.GetOnlyReportTableColsByName(item.Code, null, false);
                // Each displayable, non-bundle column maps its label to SelectFieldName for the
                // select and to FieldName as the alias, so GetFormatStr writes "SelectFieldName as
                // FieldName,".
                foreach (ReportTableCol col in cols)
                {
                    if (col.CanDisplay)
                    {
                        if (!col.Isbundle)
                        {
                            ListItem newdic = new ListItem();
                            newdic.Text = "[" + col.Title + "]";
                            newdic.Value = col.SelectFieldName;
                            lstDataItem.Items.Add(newdic);
                            dicDataItems["[" + col.Title + "]"] = col.SelectFieldName;
                            searchDataItems["[" + col.Title + "]"] = col.FieldName;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failure while reading report columns shows an alert; the two system items
                // already added stay.
                lblShow.Text = "<script language='javascript'>PageAlert('" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_ReportColumnIsError") + "');</script>";
            }
        }

        /// <summary>
        /// 获取预警类型的可供选择的字段
        /// </summary>
        private void WarningDataItem()
        {
            Literal24.Text = ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_WarningMessage");
            if (string.IsNullOrEmpty(messageObject))
            {
                messageObject = Request.QueryString["MessageObject"];
            }
            // This local service hides the page field of the same type.
            IEnumService enumService = ServiceFactory.getService() as IEnumService;
            EnumItem enumItem = enumService.getEnumItem(messageObject);

            ListItem dic1 = new ListItem();
            dic1.Text = "[" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_DetailCount") + "]"; ;
            dic1.Value = "SystemInfo.DetailCount";
            dicDataItems[dic1.Text] = dic1.Value;
            warningDataItems[dic1.Text] = dic1.Value.Replace(".", "_");
            lstDataItem.Items.Add(dic1);

            ListItem dic = new ListItem();
            dic.Text = "[" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_WarningName") + "]"; ;
            dic.Value = "SystemInfo." + enumItem.Code;
            dicDataItems[dic.Text] = dic.Value;
            warningDataItems[dic.Text] = dic.Value.Replace(".", "_");
            lstDataItem.Items.Add(dic);

            try
            {
                IMessageAssociateInfo messageassociate = ServiceFactory.getService() as IMessageAssociateInfo;
                // Looks up the association of type 931 for the alert's Code. Single quotes in the
                // code are doubled inside the N'...' literal.
                string strWhere = string.Format(" messageobject=N'{0}' and associatetype=N'{1}'", (enumItem.Code ?? string.Empty).Replace("'", "''"), "931");
                MessageAssociateInfoDTO dto = messageassociate.FindDTO(strWhere);
                if (dto != null)
                {
                    IList<ReportTableCol> tableCols = null;
                    IReportService service = ServiceFactory.getService() as IReportService;
                    // One named report takes its columns from the query solution of the alert
                    // definition; every other report is looked up by the AssociateField name.
                    if (dto.AssociateField.ToLower() == "sa_saleorderinstallmentplanexecdetailrpt")
                    {
                        //该报表从预警对应的查询方案中取列
                        string solutionID = string.Empty;
                        IMessage service2 = ServiceFactory.getService() as IMessage;
                        //根据预警编码查询预警对应的查询方案
                        string alertDefinition = service2.GetMessageTypeByCode(enumItem.Code);
                        if (!string.IsNullOrEmpty(alertDefinition))
                        {
                            // The solution id is read from the fourth comma-separated part; for
                            // example, "SolutionID = 12" gives "12". A definition with fewer than
                            // four parts throws and ends in the catch below.
                            string[] ss = alertDefinition.Split(',');
                            string solutionPart = ss[3];
                            solutionID = System.Text.RegularExpressions.Regex.Match(solutionPart, @"SolutionID\s*=\s*(\d+)\s*", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Groups[1].Value;
                            if (!string.IsNullOrEmpty(solutionID))
                            {
                                ReportSolution solution = service.GetReportSolution(solutionID, "");
                                tableCols = solution.TableCols;
                            }
                        }
                    }
                    else
                    {
                        tableCols = service.GetOnlyReportTableColsByName(dto.AssociateField, null, false);
                    }
                    // tableCols stays null when no definition or solution id is found, and then
                    // only the two system items are offered.
                    if (tableCols != null)
                    {
                        foreach (ReportTableCol col in tableCols)
                        {
                            if (col.CanDisplay)
                            {
                                if (!col.Isbundle)
                                {
                                    ListItem newdic = new ListItem();
                                    newdic.Text = "[" + col.Title + "]";
                                    newdic.Value = col.SelectFieldName;
                                    lstDataItem.Items.Add(newdic);
                                    dicDataItems[newdic.Text] = col.SelectFieldName;
                                    // Alert columns use the same mapping as search columns: label
                                    // to select name, and label to alias.
                                    warningDataItems[newdic.Text] = col.FieldName;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while reading associations or columns shows an alert; the system
                // items already added stay.
                lblShow.Text = "<script language='javascript'>PageAlert('" + ResourceHelper.GetResourceValue("SM", "SM_MessageCenter_ColumnIsError") + "');</script>";
            }
        }

        /// <summary>
        /// 得到EnumItem的id
        /// </summary>
        /// <param name="messageRuleType"></param>
        /// <returns></returns>
        private string GetEnumItemIDByCode(string messageRuleType)
        {
            // Looks up the item with the given code in the MessageType enum and returns its Id, or
            // null when there is no such item.
            IEnumService eumservice = ServiceFactory.getService() as IEnumService;
            EnumItem eumitem = eumservice.getEnumValue("MessageType", messageRuleType);
            if (eumitem != null)
            {
                return eumitem.Id;
            }
            return null;
        }
    }
}
