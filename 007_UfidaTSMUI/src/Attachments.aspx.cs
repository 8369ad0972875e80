/*
 * An ASP.NET page that lists, opens, uploads and deletes the attachments staged for the current
 * user, through the voucher attachment service and the attachment service. Page_Load checks the
 * user and the cloud binding, then uses the query-string "m" to pick a mode: "u" or "cloud" stores
 * an uploaded file and ends the response, "o" streams one attachment back, and "deletejpg" clears
 * the user's staged attachments. With no mode it renders the paged grid and the toolbar. Template,
 * property, associate and access values, plus the paging state, travel between postbacks in hidden
 * fields. The user field set at the start of Page_Load is later read by the delete, toolbar and
 * UploadData code. File streams come from CreateFileContentStream and are closed in finally
 * blocks, with Guid.Empty as the "not opened" marker.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Ufida.T.EAP.VoucherExt.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.VoucherExt.DTO;

using System.IO;
using System.Drawing.Imaging;
using System.Globalization;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.OSS.Interface;
using Ufida.T.GL.Interface.AI;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using System.Security.Policy;
using Ufida.T.EAP.OSS.DTO;

namespace Ufida.T.SM.UI
{
    public partial class Attachment : Ufida.T.EAP.BasePage, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Starts as true; Page_Load sets it to false only when accessState is "edit" and the
        /// account has not been carry-perioded.
        /// </summary>
        protected bool ReadOnly = true;
        #region 上传变量

        /// <summary>
        /// Page_Load fills this with the physical path of this page from MapPath, and only after
        /// the user and cloud checks pass.
        /// </summary>
        protected string filePostUrl = string.Empty;

        /// <summary>
        /// Unit suffixes that BytesConvert indexes by the number of divisions by 1024. Because
        /// BytesConvert always divides at least once, the returned index is at least 1.
        /// </summary>
        private static readonly string[] ext = new string[] { "B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
        #endregion

        #region 上传 已经抽取到了oss中

        /// <summary>
        /// The chunk size of 204800 bytes for every stream read and write. ProcessOpenRequest also
        /// uses it as the largest file it loads into memory in one piece.
        /// </summary>
        const int BufferLength = 1024 * 200;
        /// <summary>
        /// Built once for each page instance and shared by the open, upload and UploadData paths.
        /// The voucher attachment service, by contrast, is fetched inside each method that needs
        /// it.
        /// </summary>
        IAttachmentService attachmentService = ServiceFactory.getService<IAttachmentService>();

        #endregion 上传 已经抽取到了io中
        #region 根据文件类型判断是否显示缩略图
        /// <summary>
        /// 根据文件类型判断是否显示缩略图
        /// </summary>
        /// <param name="filetype"></param>
        /// <returns></returns>
        public bool CheckIsVisible(string filetype)
        {
            bool result = false;
            // A null filetype throws here. The match ignores case but needs the leading dot, so
            // ".JPG" gives true and "jpg" gives false.
            filetype = filetype.ToLower();
            switch (filetype)
            {
                case ".png":
                    result = true;
                    break;
                case ".jpg":
                    result = true;
                    break;
                case ".bmp":
                    result = true;
                    break;
                case ".jpeg":
                    result = true;
                    break;

                default:
                    result = false;
                    break;
            }
            return result;
        }
        #endregion

        #region 云配置参数
        /// <summary>
        /// While this is 1, Page_Load fetches the oss upload parameters. Any other value makes it
        /// build a local upload URL that points back to this page instead.
        /// </summary>
        public int isSaas = 1;

        /// <summary>
        /// Page_Load replaces this help link on a first GET whose query has action=pdf.
        /// </summary>
        public string helpUrl = "https://help.example/helpfiles/Cloud/StdPro/WebHelp/TPlusHelp.htm#navigate=IN/invoice/UploadInvoice.htm";
        #endregion


        #region 构造
        public Attachment()
        {

        }
        #endregion

        #region 页面属性
        protected System.Web.Profile.DefaultProfile Profile
        {
            get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }
        }
        protected System.Web.HttpApplication ApplicationInstance
        {
            get { return base.Context.ApplicationInstance; }
        }
        /// <summary>
        /// 附件最大值
        /// </summary>
        protected int MaxSize
        {
            get
            {
                // Kept in ViewState so the value set on the first GET survives postbacks. Until it
                // is set, the getter returns 10.
                object ms = ViewState["MaxSize"];
                if (ms != null)
                    return Convert.ToInt32(ms);
                else
                    return 10;//默认10M
            }
            set
            {
                ViewState["MaxSize"] = value;
            }
        }
        #endregion

        #region Load事件
        /// <summary>
        /// Sets cache headers, resolves the user, and stops early with a closing alert if the cloud
        /// enterprise is not bound. It then loads the upload parameters and runs either the mode in
        /// "m" or the normal grid and toolbar rendering.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before anything else, so the early returns below still send the no-cache
            // headers.
            ClearCache();


            try
            {
                user = (UserInfo)Ufida.T.EAP.DataStruct.Context.TPContext.Current.User;
                if (user != null)
                {
                    // A user with no OrgId, or with OpenCloudAppState 0, gets a script that alerts
                    // and closes the window. The return skips filePostUrl, the mode dispatch and
                    // the grid binding.
                    if (string.IsNullOrEmpty(user.OrgId) || user.OpenCloudAppState == 0)
                    {
                        string script = @"
                            document.onreadystatechange = function () {
                                if (document.readyState =='complete') {
                                    alert('此功能需要开通云企业才能使用');
                                    window.close();
                                }
                            }
                        ";
                        // The catch block registers its script under the same key "aaa"; only one
                        // of the two paths runs in a request.
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "aaa", script, true);
                        return;
                    }
                }

                if (user != null)
                {
                    userName = user.PersonName;
                }
                else
                {
                    // With no logged-in user, the display name comes from the uName query value,
                    // URL-decoded and then HTML-encoded, or is empty when that value is missing.
                    userName = Page.Request.QueryString["uName"] == null ? string.Empty : HttpInterceptor.HtmlEncode(Server.UrlDecode(Page.Request.QueryString["uName"]));

                }
                if (this.isSaas == 1)
                {
                    // The oss field is assigned only on this branch. ProcessUploadRequest and
                    // OverProcessUploadRequest both call this.oss, so they need isSaas to be 1.
                    this.oss = ServiceFactory.getService<IOssBase>();
                    OssUploadParam p = this.oss.GetOssUploadParams(true);
                    this.aliaccessid = p.OssAccessKeyId;
                    this.stsToken = p.X_Oss_Security_Token;
                    this.signature = p.Signature;
                    this.policy = p.Policy;
                    this.expire = p.Expire;
                    this.uploadurl = p.UploadUrl;
                    this.dir = p.Key;
                }
                else
                {
                    templateName = HttpInterceptor.HtmlEncode(Page.Request.QueryString["TemplateName"]);
                    dtoProp = HttpInterceptor.HtmlEncode(Page.Request.QueryString["DTOProp"]);
                    associateID = HttpInterceptor.HtmlEncode(Page.Request.QueryString["AssociateID"]);
                    accessState = HttpInterceptor.HtmlEncode(Page.Request.QueryString["AccessState"]);

                    // The four query values are appended as given, so "m=u" sends a later post
                    // back to this page's upload mode.
                    uploadurl = "Attachments.aspx?m=u&templateName=" + templateName + "&dtoProp=" + dtoProp + "&associateID=" + associateID + "&accessState=" + accessState;
                }
                // On the first GET only, a persistent forms-authentication cookie for the current
                // user is written to the response.
                if (!Page.IsPostBack)
                {
                    if (null != user)
                    {
                        HttpCookie cookie = System.Web.Security.FormsAuthentication.GetAuthCookie(user.UserName, true);
                        Page.Response.SetCookie(cookie);
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception whose message contains this invocation text shows a hint to check
                // the cloud binding or the login, then closes the window. Any other exception goes
                // to the shared handler. Both paths return, so no mode runs after a failure.
                if (ex.Message != null && ex.Message.IndexOf("调用的目标发生了异常") >= 0)
                {
                    string script = @"
                            document.onreadystatechange = function () {
                                if (document.readyState =='complete') {
                                    alert('请进入云应用一级菜单查看云企业绑定或用户登录是否正常！');
                                    window.close();
                                }
                            }
                        ";
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "aaa", script, true);
                    return;

                }
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
                return;
            }

            filePostUrl = this.Page.Request.MapPath(this.Page.Request.FilePath);

            // The mode value is compared in lower case below, so "U" and "u" both select upload.
            string mode = HttpInterceptor.HtmlEncode(Page.Request.QueryString["m"]);

            if (!string.IsNullOrEmpty(mode))
            {//上传、下载、upload
                if (mode.ToLower() == "u")
                {
                    ProcessUploadRequest();
                    // The grid is rebound at the page index kept in hfCurrPageIndexState, or at
                    // page 0 when that field is empty.
                    BindAttachmentInfo(string.IsNullOrEmpty(hfCurrPageIndexState.Value) ? 0 : int.Parse(hfCurrPageIndexState.Value));
                }
                else if (mode.ToLower() == "o")
                {
                    ProcessOpenRequest();
                }
                else if (mode.ToLower() == "cloud")
                {
                    OverProcessUploadRequest();
                    BindAttachmentInfo(string.IsNullOrEmpty(hfCurrPageIndexState.Value) ? 0 : int.Parse(hfCurrPageIndexState.Value));
                }
                else if (mode.ToLower() == "deletejpg")
                {
                    // Deletes every attachment staged for the current user and writes no body of
                    // its own.
                    IGLAIVoucherAttachmentService voucherAttachmentService = ServiceFactory.getService<IGLAIVoucherAttachmentService>();

                    voucherAttachmentService.DeleteAttachmentbyCurrentUser();


                }
            }
            else
            {
                //非上传下载
                if (!this.Page.IsPostBack)
                {


                    // With isfirst=true, attachments the user staged earlier are cleared before
                    // the first listing, so the grid starts empty for a new session.
                    if (this.Page.Request.QueryString["isfirst"] != null && this.Page.Request.QueryString["isfirst"] == "true")
                    {
                        IGLAIVoucherAttachmentService voucherAttachmentService = ServiceFactory.getService<IGLAIVoucherAttachmentService>();
                        voucherAttachmentService.DeleteAttachmentbyCurrentUser();

                    }

                    if (this.Page.Request.QueryString["action"] != null && this.Page.Request.QueryString["action"] == "pdf")
                    {
                        helpUrl = "https://help.example/helpfiles/Cloud/StdPro/WebHelp/TPlusHelp.htm#navigate=IN/invoice/UploadPdfInvoice.htm";
                    }

                    // The query values are read only on the first GET and copied into hidden
                    // fields. The postback branch below restores them from those fields, because
                    // the query string is not there on a postback.
                    templateName = HttpInterceptor.HtmlEncode(Page.Request.QueryString["TemplateName"]);
                    dtoProp = HttpInterceptor.HtmlEncode(Page.Request.QueryString["DTOProp"]);
                    associateID = HttpInterceptor.HtmlEncode(Page.Request.QueryString["AssociateID"]);
                    accessState = HttpInterceptor.HtmlEncode(Page.Request.QueryString["AccessState"]);

                    hfTemplateName.Value = templateName;
                    hfDtoProp.Value = dtoProp;
                    hfAssociateID.Value = associateID;
                    hfAccessState.Value = accessState;

                    string size = HttpInterceptor.HtmlEncode(Page.Request.QueryString["MaxSize"]);
                    // A missing or non-numeric MaxSize query value falls back to 10. For example,
                    // "5" gives 5 and "abc" gives 10.
                    int m = 10;// 10M
                    if (!int.TryParse(size, out m))
                    {
                        m = 10;
                    }

                    // The referrer's host is used when there is one, otherwise the request's own
                    // host. A host containing the cloud domain caps MaxSize at 1, whatever the
                    // query asked for.
                    var host = HttpContext.Current.Request.UrlReferrer != null ? HttpContext.Current.Request.UrlReferrer.Host : null;

                    if (string.IsNullOrEmpty(host))
                    {
                        host = HttpContext.Current.Request.Url.Host;
                    }

                    if (host.ToLower().Contains("appcloud.example"))
                        m = 1;

                    MaxSize = m;

                    // The first GET always binds page 0.
                    BindAttachmentInfo();
                }
                else
                {
                    templateName = hfTemplateName.Value;
                    dtoProp = hfDtoProp.Value;
                    associateID = hfAssociateID.Value;
                    accessState = hfAccessState.Value;
                }
                // Any accessState other than "edit", ignoring case, including null or empty, makes
                // the page read-only.
                if (string.IsNullOrEmpty(accessState) || accessState.ToLower() != "edit")
                {
                    ReadOnly = true;
                }
                else
                {
                    ReadOnly = false;
                }

                IAccount _account = ServiceFactory.getService<IAccount>();

                // With no user, IsCarryPerioded is not called and the result is false.
                bool isCarryPerioded = user != null && _account.IsCarryPerioded(user.DataSource);

                if (isCarryPerioded)
                {
                    // Hides the first grid column, which holds the CheckedRow checkboxes that
                    // submitButton_Click reads, and forces read-only for carry-perioded accounts.
                    this.GridView1.Columns[0].Visible = false;
                    this.ReadOnly = true;
                }



                // Startup scripts do not persist across requests, so the toolbar script is
                // registered again on every non-mode request.
                BindToolbar();


                // Postback events fire after Page_Load, so attaching the handler here on every
                // load, postbacks included, lets a Delete click reach submitButton_Click.
                this.Delete.Click += new EventHandler(submitButton_Click);
            }

        }
        #endregion

        #region 清空缓存
        /// <summary>
        /// Dates the response one day in the past and marks it no-cache and no-store, so the
        /// browser asks for the list again instead of reusing an old copy.
        /// </summary>
        private void ClearCache()
        {
            Response.Buffer = true;
            Response.ExpiresAbsolute = System.DateTime.Now.AddDays(-1);
            Response.Cache.SetExpires(System.DateTime.Now.AddDays(-1));
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.Cache.SetNoStore();
        }
        #endregion

        #region 删除按钮事件
        /// <summary>
        /// Deletes one attachment when a row's delete link raised the event, otherwise every
        /// checked row, and rebinds the grid only if something was removed.
        /// </summary>
        protected void submitButton_Click(object sender, EventArgs e)
        {

            bool refresh = false;
            LinkButton btn = sender as LinkButton;
            IGLAIVoucherAttachmentService attachmentService = ServiceFactory.getService<IGLAIVoucherAttachmentService>();
            // The single-delete path needs a LinkButton with ID "rowDelBtn" whose CommandName
            // carries the attachment id. Any other sender, including the Delete button, falls
            // through to the checked-row loop.
            if (btn != null && btn.ID == "rowDelBtn" && !string.IsNullOrEmpty(btn.CommandName))   // 删除单个操作
            {
                int count = attachmentService.DeleteAttachment(btn.CommandName);
                if (count > 0)
                {
                    refresh = true;
                }
            }
            else
            {     // 对所选择的附件进行删除操作
                foreach (GridViewRow row in GridView1.Rows)
                {
                    // Each row's checkbox sits in cell 0. The row's key, read from DataKeys, is
                    // passed to the service as the attachment id.
                    CheckBox chkDel = row.Cells[0].FindControl("CheckedRow") as CheckBox;
                    if (chkDel != null && chkDel.Checked)
                    {
                        string attId = GridView1.DataKeys[row.DataItemIndex].Value.ToString();
                        int count = attachmentService.DeleteAttachment(attId);
                        if (count > 0)
                        {
                            refresh = true;
                        }
                    }
                }

            }
            // The success alert and the rebind run only if at least one DeleteAttachment call
            // returned a positive count. The rebind always goes back to page 0.
            if (refresh)
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "__deleteMst", "MessageBox.Alert('删除成功！');", true);
                this.BindAttachmentInfo();
            }
        }
        #endregion

        #region 绑定工具条
        /// <summary>
        /// Builds toolbar item descriptors, serializes the ones placed in the list, and registers a
        /// script that creates the toolbar in 'toolbarContainer' with 'ToolbarClicked' as its click
        /// callback.
        /// </summary>
        private void BindToolbar()
        {
            Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo upload = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
            upload.HasEvent = true;
            upload.Id = "Upload";
            upload.Text = "上传";
            upload.ShortKey = "U";
            upload.Visible = true;
            upload.Enable = false;
            upload.UID = 1;

            Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo downLoad = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
            downLoad.HasEvent = true;
            downLoad.Id = "Download";
            downLoad.Text = "下载";
            downLoad.ShortKey = "";
            downLoad.Visible = true;
            downLoad.Enable = true;
            downLoad.UID = 4;


            Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo delete = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
            delete.Enable = false;
            delete.HasEvent = true;
            delete.Id = "Delete";
            delete.Text = "删除";
            delete.ShortKey = string.Empty;
            delete.Visible = false;
            delete.UID = 2;

            // With any access state other than "edit", and again for carry-perioded accounts, the
            // delete item stays disabled.
            if (string.IsNullOrEmpty(accessState) || accessState.ToLower() != "edit")
            {
                delete.Enable = false;
            }
            IAccount _account = ServiceFactory.getService<IAccount>();

            bool isCarryPerioded = user != null && _account.IsCarryPerioded(user.DataSource);

            if (isCarryPerioded)
            {
                delete.Enable = false;
            }

            Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo exit = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
            exit.Enable = true;
            exit.HasEvent = true;
            exit.Id = "Exit";
            exit.Text = "关闭";
            exit.ShortKey = string.Empty;
            exit.Visible = true;
            exit.UID = 3;

            bool bShowUpload = true;

            // Upload is added only while bShowUpload is true, which it always is here; Exit is
            // added after it.
            List<Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo> items = new List<Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo>();

            if (bShowUpload)
            {
                items.Add(upload);
            }

            items.Add(exit);

            Ufida.T.BAP.Web.Base.Loader.ToolbarItemConverter converter = new Ufida.T.BAP.Web.Base.Loader.ToolbarItemConverter();

            string toolbarItemInfoArr = converter.Serialize(items);

            // The serialized array replaces {0} through string.Format, so the template must have
            // no other braces.
            string scriptArrayTemplate = "$T.Bap.UI.Toolbar.Create('toolbarContainer','ToolbarClicked',{0});";

            string scriptArray = string.Format(scriptArrayTemplate, toolbarItemInfoArr);

            // ClientScriptManager ignores a second registration under the same type and key, so
            // only the first "__toolbar" script in a request is emitted.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "__toolbar", scriptArray, true);

        }
        #endregion

        #region 加载附件信息
        /// <summary>
        /// Always binds page 0. It is used on the first GET and after a successful delete.
        /// </summary>
        private void BindAttachmentInfo()
        {
            int currentPage = GridView1.PageIndex;
            BindAttachmentInfo(0);
        }
        #endregion

        #region 加载附件信息--泛型版本
        /// <summary>
        /// Records the requested page in hfCurrPageIndexState and currPageIndex, fetches that page
        /// from the voucher attachment service, and binds it to GridView1.
        /// </summary>
        private void BindAttachmentInfo(int pageIndex)
        {
            hfCurrPageIndexState.Value = pageIndex.ToString();
            currPageIndex = pageIndex;
            IGLAIVoucherAttachmentService attachmentService = ServiceFactory.getService<IGLAIVoucherAttachmentService>();

            // The service returns one page of pageSize rows and sets totalCount and totalPageCount
            // through out parameters. These are set before DataBind, so GridView1_DataBound can
            // read totalPageCount.
            UFTable ufTab = attachmentService.GetAttachmentTableForView(pageIndex, this.pageSize, out totalCount, out totalPageCount);
            // Pager_Click reads this hidden value to find the last page index on a later postback.
            hfPageCount.Value = totalPageCount.ToString();
            this.GridView1.PageIndex = pageIndex;
            this.GridView1.DataSource = ufTab.DataTable;
            this.GridView1.DataBind();
        }

        /// <summary>
        /// Divides by 1024 while the value is above 1024, then makes sure at least one division
        /// happened. For example, 500 gives 0.49 KB and 1536 gives 1.5 KB. The test is strict, so a
        /// value of exactly 1024 stays in its current unit.
        /// </summary>
        public string BytesConvert(double bytes)
        {
            int index = 0;
            while (bytes > 1024)
            {
                bytes /= 1024;
                index++;
            }
            if (index == 0)
            {
                bytes /= 1024;
                index++;
            }
            return Math.Round((decimal)bytes, 2).ToString() + " " + ext[index];
        }


        #endregion 加载附件信息


        /// <summary>
        /// Sets Response.ContentType as a side effect and returns an ImageFormat. An empty name, or
        /// one whose last dot is at index 0 or missing, returns Jpeg without touching ContentType.
        /// A null name throws.
        /// </summary>
        private ImageFormat GetImgFormat(string FileName)
        {
            string Ext = FileName.ToLower();
            int Ind = Ext.LastIndexOf(".");
            if (Ind > 0)
                Ext = Ext.Substring(Ind, Ext.Length - Ind);
            if (FileName == string.Empty || Ind <= 0)
                return ImageFormat.Jpeg;
            switch (Ext)
            {
                case ".jpeg":
                case ".jpg":
                    this.Response.ContentType = "image/jpeg";
                    return ImageFormat.Jpeg;
                case ".gif":
                    this.Response.ContentType = "image/gif";
                    return ImageFormat.Gif;
                case ".png":
                    this.Response.ContentType = "image/png";
                    return ImageFormat.Jpeg;
                case ".bmp":
                    this.Response.ContentType = "image/jpeg";
                    return ImageFormat.Jpeg;
                default:
                    this.Response.ContentType = "image/jpeg";
                    return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// Returns null for null input; otherwise runs the writer overload into a StringBuilder and
        /// returns the text.
        /// </summary>
        private static string FormatPlainTextAsHtml(string s)
        {
            if (s == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            StringWriter writer = new StringWriter(sb);
            FormatPlainTextAsHtml(s, writer);
            return sb.ToString();
        }

        /// <summary>
        /// Writes s to output as HTML: "\n" becomes a line break, "\r" is dropped, and the markup
        /// characters become entities.
        /// </summary>
        private static void FormatPlainTextAsHtml(string s, TextWriter output)
        {
            if (s == null)
            {
                return;
            }
            int length = s.Length;
            char c = '\0';
            for (int i = 0; i < length; i++)
            {
                char ch2 = s[i];
                switch (ch2)
                {
                    case '\n':
                        output.Write("<br />");
                        break;
                    case '\r':
                        break;
                    case ' ':
                        // Only the second and later spaces of a run become &nbsp;, so "a  b" is
                        // written as "a &nbsp;b" and keeps both spaces visible.
                        if (c == ' ')
                        {
                            output.Write("&nbsp;");
                        }
                        else
                        {
                            output.Write(ch2);
                        }
                        break;
                    case '"':
                        output.Write("&quot;");
                        break;
                    case '&':
                        output.Write("&amp;");
                        break;
                    case '<':
                        output.Write("&lt;");
                        break;
                    case '>':
                        output.Write("&gt;");
                        break;
                    default:
                        // Characters from U+00A0 up to U+00FF become numeric entities, for example
                        // '©' (U+00A9) becomes "&#169;". Other characters are written unchanged.
                        if ((ch2 >= '\x00a0') && (ch2 < 'Ā'))
                        {
                            output.Write("&#");
                            output.Write(((int)ch2).ToString(NumberFormatInfo.InvariantInfo));
                            output.Write(';');
                        }
                        else
                        {
                            output.Write(ch2);
                        }
                        break;
                }
                // c always holds the previous character, which the space case needs to spot runs.
                c = ch2;
            }
        }



        /// <summary>
        /// Reads the first four bytes, so a shorter array throws. It returns the encoding named by
        /// a recognised byte-order mark, or null when there is none, and callers treat null as "no
        /// mark".
        /// </summary>
        public Encoding GetEncoding(byte[] sytes)
        {
            Encoding localEncoding = null;
            byte firstByte = sytes[0];
            byte secondByte = sytes[1];
            byte thirdByte = sytes[2];
            byte fourthByte = sytes[3];
            if (firstByte == 0xfe && secondByte == 0xff)//UCS-2Big Endian  
            {
                localEncoding = Encoding.BigEndianUnicode;
            }
            if (firstByte == 0xff && secondByte == 0xfe && thirdByte != 0xff)//UCS-2Little Endian  
            {
                localEncoding = Encoding.Unicode;
            }
            if (firstByte == 0xef && secondByte == 0xbb && thirdByte == 0xbf)//UTF-8 with BOM  
            {
                localEncoding = Encoding.UTF8;
            }
            return localEncoding;
        }

        /// <summary>
        /// Util method to check whether a given byte array is a text file or not
        /// </summary>
        /// <param name="buffer">Buffer containing partial/full contents of a file</param>
        /// <returns>true/false indicating whether byte array is text file or not</returns>
        public bool IsTextFile(byte[] buffer)
        {
            // Loop through buffer checking for a NULL byte  
            foreach (byte b in buffer)
            {
                // An empty buffer has no zero byte, so it counts as text. One zero byte anywhere
                // marks it as binary, and UTF-16 text without a mark usually contains zero bytes.
                if (b == 0) // If found, return false  
                    return false;
            }

            // If no NULL byte found, we have a text file  
            return true;
        }

        /// <summary>
        /// To get the encoding information of given file stream  
        /// </summary>
        /// <param name="stream">file stream for which we have to get the encoding information</param>
        /// <param name="defaultEncoding">returns default encoding of 'defaultEncoding'</param>
        /// <returns>encoding information</returns>
        public Encoding GetEncoding(Stream stream, Encoding defaultEncoding)
        {
            //stream is closed/or null  
            Encoding encoding = defaultEncoding;
            // Streams that are null or shorter than 2 bytes return defaultEncoding unread.
            if (stream != null && stream.Length >= 2)
            {
                byte firstByte = 0;
                byte secondByte = 0;
                byte thirdByte = 0;
                byte fourthByte = 0;
                // Seek returns the new position, so pos is 0 and the stream is left at the start
                // after the bytes are read.
                long pos = stream.Seek(0, SeekOrigin.Begin);
                stream.Seek(0, SeekOrigin.Begin);

                firstByte = Convert.ToByte(stream.ReadByte());
                secondByte = Convert.ToByte(stream.ReadByte());
                if (stream.Length >= 3)
                {
                    thirdByte = Convert.ToByte(stream.ReadByte());
                }
                // Bytes past the end of a short stream stay 0 in the array passed to the byte
                // overload.
                if (stream.Length >= 4)
                {
                    fourthByte = Convert.ToByte(stream.ReadByte());
                }
                stream.Seek(pos, SeekOrigin.Begin);
                byte[] sytes = new byte[4];
                sytes[0] = firstByte;
                sytes[1] = secondByte;
                sytes[2] = thirdByte;
                sytes[3] = fourthByte;
                // When a stream of 2 or more bytes has no recognised mark, this yields null and
                // defaultEncoding is not returned.
                encoding = GetEncoding(sytes);
            }
            return encoding;
        }

        /// <summary>
        /// Decodes a whole in-memory file with its byte-order-mark encoding, or Encoding.Default
        /// when there is none, and writes it HTML-encoded inside a soft-wrapping pre element.
        /// </summary>
        private void ProcessTxtFileOpenRequest(byte[] buffer)
        {
            Encoding encoding = GetEncoding(buffer);
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }
            string content = encoding.GetString(buffer, 0, buffer.Length);
            Response.Output.Write("<pre style=\"word-wrap:break-word;\" wrap=\"soft\">");
            Response.Output.Write(HttpUtility.HtmlEncode(content));
            Response.Output.Write("</pre>");
        }
        /// <summary>
        /// Reads the attachment in BufferLength chunks, decodes each chunk, and writes the joined
        /// text HTML-encoded inside a pre element.
        /// </summary>
        private void ProcessTxtFileOpenRequest(AttachmentInfo att)
        {
            // Guid.Empty marks "no stream opened yet", so the finally block closes only a stream
            // that CreateFileContentStream returned.
            object fileContentStream = Guid.Empty;
            try
            {
                int readCount = 0;
                byte[] fileContent = new byte[BufferLength];
                MemoryStream ms = new MemoryStream();
                StringBuilder sb = new StringBuilder();
                fileContentStream = attachmentService.CreateFileContentStream(att, false);
                readCount = attachmentService.ReadFileContent(fileContentStream, fileContent, 0, BufferLength);
                // The encoding is chosen once from the first chunk and then used for every later
                // chunk.
                Encoding encoding = GetEncoding(fileContent);
                if (encoding == null)
                {
                    encoding = Encoding.Default;
                }
                // Reading stops at end of stream or as soon as the client disconnects, which
                // leaves the text partial.
                while (Page.Response.IsClientConnected && readCount != 0)
                {
                    sb.Append(encoding.GetString(fileContent, 0, readCount));
                    readCount = attachmentService.ReadFileContent(fileContentStream, fileContent, 0, BufferLength);

                }

                Response.Output.Write("<pre style=\"word-wrap:break-word;\" wrap=\"soft\">");
                Response.Output.Write(HttpUtility.HtmlEncode(sb.ToString()));
                Response.Output.Write("</pre>");
            }
            catch (Exception ex)
            {
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
            }
            finally
            {
                if (fileContentStream.ToString() != Guid.Empty.ToString())
                {
                    attachmentService.CloseFileContentStream(fileContentStream);
                }
            }
        }

        /// <summary>
        /// Serves the attachment named by the "id" query value. Text files are shown as HTML, files
        /// with a byte-order mark or small files with no zero byte are also shown as text, and
        /// everything else is sent as an inline binary download.
        /// </summary>
        private void ProcessOpenRequest()
        {
            string id = HttpInterceptor.HtmlEncode(Page.Request.QueryString["id"]);
            AttachmentInfo att = attachmentService.GetAttachment(id);
            if (att != null)
            {
                // The view count rises only for an attachment that exists, and before any content
                // is sent.
                attachmentService.UpdateViewCount(att.ID.ToString());
            }
            // Clearing and buffering the response first means the 404 or the file body is the only
            // output.
            this.Page.Response.Clear();
            this.Page.Response.BufferOutput = true;
            if (att == null)
            {
                this.Page.Response.StatusCode = 404;
                this.Page.Response.StatusDescription = "File Not found.";
                this.Page.Response.End();
                return;
            }
            this.Page.Title = att.FileName;

            // A substring test against the semicolon-separated list, so ".htm" matches and so does
            // any fragment of the list.
            if (txtFileExts.Contains(att.FileType.ToLower()))
            {
                ProcessTxtFileOpenRequest(att);
            }
            else
            {
                object fileContentStream = Guid.Empty;
                // Only 5 bytes are read to look for a byte-order mark, and the stream is closed
                // again before GetEncoding runs.
                byte[] tmp = new byte[5];
                try
                {
                    fileContentStream = attachmentService.CreateFileContentStream(att, false);
                    attachmentService.ReadFileContent(fileContentStream, tmp, 0, 5);
                }
                catch (Exception ex)
                {
                    ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
                }
                finally
                {
                    if (fileContentStream.ToString() != Guid.Empty.ToString())
                    {
                        attachmentService.CloseFileContentStream(fileContentStream);
                    }
                }
                // If the read failed, tmp is still all zeros and GetEncoding returns null.
                Encoding encoding = GetEncoding(tmp);

                if (encoding != null)
                {
                    // A file with a byte-order mark is shown as text whatever its extension.
                    ProcessTxtFileOpenRequest(att);
                }
                else if (att.FileSize <= BufferLength)
                {
                    // Files up to BufferLength bytes are loaded whole, so the zero-byte test
                    // covers the entire content.
                    byte[] fileContent = attachmentService.GetAttachmentFileContent(att.ID.ToString());

                    if (IsTextFile(fileContent))
                    {
                        ProcessTxtFileOpenRequest(fileContent);
                    }
                    else
                    {
                        // Binary small files are sent inline as octet-stream, with the file name
                        // URL-path-encoded into Content-Disposition and FileSize as
                        // Content-Length.
                        this.Page.Response.ContentType = "application/octet-stream";
                        string FileName = System.Web.HttpUtility.UrlPathEncode(att.FileName);
                        this.Page.Response.AddHeader("Content-Disposition", "inline;filename=" + FileName);
                        this.Page.Response.AddHeader("Content-Length", att.FileSize.ToString());
                        this.Page.Response.OutputStream.Write(fileContent, 0, fileContent.Length);
                    }
                }
                else
                {
                    this.Page.Response.ContentType = "application/octet-stream";
                    string FileName = System.Web.HttpUtility.UrlPathEncode(att.FileName);
                    this.Page.Response.AddHeader("Content-Disposition", "inline;filename=" + FileName);
                    this.Page.Response.AddHeader("Content-Length", att.FileSize.ToString());
                    object fileContentStream1 = Guid.Empty;
                    try
                    {
                        byte[] fileContent = new byte[BufferLength];
                        fileContentStream1 = attachmentService.CreateFileContentStream(att, false);
                        int readCount = 0;
                        // Larger files are copied chunk by chunk and stop when the service returns
                        // 0 or the client disconnects.
                        while (Page.Response.IsClientConnected && (readCount = attachmentService.ReadFileContent(fileContentStream1, fileContent, 0, BufferLength)) != 0)
                        {
                            this.Page.Response.OutputStream.Write(fileContent, 0, readCount);
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
                    }
                    finally
                    {
                        if (fileContentStream1.ToString() != Guid.Empty.ToString())
                        {
                            attachmentService.CloseFileContentStream(fileContentStream1);
                        }
                    }
                }
            }
            // Ends the response for every outcome that reaches here, so no page markup is rendered
            // after the file.
            this.Page.Response.End();
        }


        /// <summary>
        /// Handles a posted "file". It moves the temporary upload into storage through oss, records
        /// the attachment and its staged voucher entry, then copies the posted bytes into the
        /// attachment service's stream.
        /// </summary>
        private void ProcessUploadRequest()
        {
            HttpPostedFile file = this.Page.Request.Files["file"];

            if (file != null)
            {//同POST
                string fileName = HttpInterceptor.HtmlEncode(this.Page.Request.QueryString["fileName"]);

                // The stored name is a lower-case GUID plus the extension from the last dot,
                // keeping its case. For example, "scan.PDF" becomes "<guid>.PDF", and a name
                // without a dot gets no extension.
                string tmp = Guid.NewGuid().ToString().ToLower() + (fileName.LastIndexOf(".") >= 0 ? fileName.Substring(fileName.LastIndexOf(".")) : string.Empty);

                string uploadPath = this.oss.MoveFileFromTmp(fileName, tmp);

                string fileType = HttpInterceptor.HtmlEncode(this.Page.Request.QueryString["fileType"]);

                // fileSize comes from the query string, not from the posted file. A missing or
                // non-numeric value throws here.
                long fileSize = long.Parse(HttpInterceptor.HtmlEncode(this.Page.Request.QueryString["fileSize"]));


                AttachmentInfo atemp = new AttachmentInfo();
                // TemplateName and DTOProp are fixed here. The query's own template values are
                // used only for the AssociateID.
                atemp.TemplateName = "GL0150";
                atemp.DTOProp = "GLAIVoucherDTO";
                atemp.AssociateID = HttpInterceptor.HtmlEncode(this.Page.Request.QueryString["AssociateID"]);
                atemp.Creater = userName;
                atemp.CreateTime = DateTime.Now;
                atemp.FileName = fileName;
                atemp.FileType = fileType;
                atemp.FileSize = fileSize;
                atemp.FileContent = null;
                atemp.ViewCount = 0;
                atemp.DownloadCount = 0;
                atemp.UploadPath = uploadPath;

                AttachmentInfo attachmentInfo = atemp;

                Ufida.T.GL.DTO.AI.GLAIVoucherAttachmentDTO gLAIVoucherAttachmentDTO = new Ufida.T.GL.DTO.AI.GLAIVoucherAttachmentDTO();

                // An empty upload path does not stop the request. The staged record is still
                // created, carrying this error message.
                if (string.IsNullOrEmpty(uploadPath))
                {
                    gLAIVoucherAttachmentDTO.ErrorMessage = "图片上传出错";
                }
                // The attachment and voucher records are saved before any content is written, so
                // they exist even if the write below fails.
                UploadData(attachmentInfo, gLAIVoucherAttachmentDTO);

                object fileContentStream = Guid.Empty;
                try
                {
                    IAttachmentService attachmentService1 = ServiceFactory.getService<IAttachmentService>();
                    fileContentStream = attachmentService1.CreateFileContentStream(attachmentInfo, true);
                    byte[] fileContent = new byte[BufferLength];
                    int readCount = 0;
                    while ((readCount = file.InputStream.Read(fileContent, 0, BufferLength)) != 0)
                    {
                        // Copies the posted stream in BufferLength chunks into the stream opened
                        // for writing.
                        attachmentService1.WriteFileContent(fileContentStream, fileContent, 0, readCount);
                    }
                    this.Page.Response.StatusCode = 200;
                }
                catch (Exception)
                {
                    // A failure while writing reports 500 with a description; it is not passed to
                    // the exception handler.
                    this.Page.Response.StatusCode = 500;
                    this.Page.Response.StatusDescription = "保存文件出错。";
                }
                finally
                {
                    if (fileContentStream.ToString() != Guid.Empty.ToString())
                    {
                        attachmentService.CloseFileContentStream(fileContentStream);
                    }
                }
            }
            // Runs whether or not a file was posted, so this mode never renders the page.
            this.Page.Response.End();
        }

        /// <summary>
        /// 云附件test
        /// </summary>
        private void OverProcessUploadRequest()
        {
            // 获取要上传文件名
            string fileName = (HttpInterceptor.HtmlEncode(this.Page.Request.QueryString["fileName"]));
            // 给文件一个唯一的文件名
            string tmp = Guid.NewGuid().ToString().ToLower() + (fileName.LastIndexOf(".") >= 0 ? fileName.Substring(fileName.LastIndexOf(".")) : string.Empty);

            // These three values and the GUID name are passed to MoveFileFromTmp as separate path
            // parts.
            string _cate1 = "GL";
            string _cate2 = "GL0150";
            string category = "invoice";
            string uploadPath = this.oss.MoveFileFromTmp(fileName, _cate1, _cate2, category, tmp);

            // 获取文件后缀名
            string fileType = System.IO.Path.GetExtension(fileName);
            //获取文件大小
            long fileSize = long.Parse(HttpInterceptor.HtmlEncode(this.Page.Request.QueryString["fileSize"]));
            // The file type comes from Path.GetExtension, with its leading dot, instead of a query
            // value; the size still comes from the query and throws if it is missing or not
            // numeric.
            AttachmentInfo attachmentInfo = new AttachmentInfo();
            attachmentInfo.TemplateName = "GL0150";
            attachmentInfo.DTOProp = "GLAIVoucherDTO";
            attachmentInfo.AssociateID = HttpInterceptor.HtmlEncode(this.Page.Request.QueryString["AssociateID"]);
            attachmentInfo.Creater = userName;
            attachmentInfo.CreateTime = DateTime.Now;
            attachmentInfo.FileName = fileName;
            attachmentInfo.FileType = fileType;
            attachmentInfo.FileSize = fileSize;
            attachmentInfo.FileContent = null;
            attachmentInfo.ViewCount = 0;
            attachmentInfo.DownloadCount = 0;
            attachmentInfo.UploadPath = uploadPath;

            Ufida.T.GL.DTO.AI.GLAIVoucherAttachmentDTO gLAIVoucherAttachmentDTO = new Ufida.T.GL.DTO.AI.GLAIVoucherAttachmentDTO();

            // When the move yields no path, the record is saved with an error message and the
            // response ends without scanning.
            if (string.IsNullOrEmpty(uploadPath))
            {
                gLAIVoucherAttachmentDTO.ErrorMessage = "图片上传出错";
                UploadData(attachmentInfo, gLAIVoucherAttachmentDTO);
                this.Page.Response.End();
                return;
            }

            try
            {
                IGLAIVoucherService service = ServiceFactory.getService<IGLAIVoucherService>();
                // ScanInvoice fills the DTO from the stored attachment. An exception from it is
                // turned into ErrorMessage.
                service.ScanInvoice(attachmentInfo, gLAIVoucherAttachmentDTO, true);
            }
            catch (Exception ex)
            {
                gLAIVoucherAttachmentDTO.ErrorMessage = ex.Message;
            }
            finally
            {
                // Runs in finally, so the attachment and its staged record are saved whether the
                // scan succeeded or failed.
                UploadData(attachmentInfo, gLAIVoucherAttachmentDTO);
            }
            this.Page.Response.End();
        }


        /// <summary>
        /// Uploads the attachment record, then creates the staged voucher entry linked to it. Any
        /// exception is rethrown to the caller.
        /// </summary>
        private void UploadData(AttachmentInfo attachmentInfo, Ufida.T.GL.DTO.AI.GLAIVoucherAttachmentDTO gLAIVoucherAttachmentDTO)
        {
            try
            {
                attachmentService.UploadAttachment(attachmentInfo);
                //写入暂存
                IGLAIVoucherAttachmentService voucherAttachmentService = ServiceFactory.getService<IGLAIVoucherAttachmentService>();
                // The link reads attachmentInfo.ID after UploadAttachment, so it stores whatever
                // ID that call leaves on the object.
                gLAIVoucherAttachmentDTO.IdAttachmentInfo = attachmentInfo.ID;
                // Dereferences user, so this needs the logged-in user that Page_Load resolved.
                gLAIVoucherAttachmentDTO.UserId = user.UserID;
                voucherAttachmentService.Create(gLAIVoucherAttachmentDTO);

            }
            catch (Exception e)
            {
                throw e;
            }

        }


        #region 加载附件控制
        /// <summary>
        /// The bottom pager row is shown only when the last bind reported more than one page.
        /// </summary>
        protected void GridView1_DataBound(object sender, EventArgs e)
        {
            if (totalPageCount > 1)
            {
                this.GridView1.BottomPagerRow.Visible = true;
            }
        }

        /// <summary>
        /// Handles LinkButtons whose CommandName is "Page" and rebinds according to the
        /// CommandArgument; unknown arguments go to page 0.
        /// </summary>
        protected void Pager_Click(object sender, EventArgs e)
        {
            LinkButton lnk = sender as LinkButton;
            if (lnk == null)
                return;
            string cmdArg = lnk.CommandArgument;
            if (lnk.CommandName != "Page")
                return;

            // Both hidden fields must hold numbers, which a previous BindAttachmentInfo call
            // guarantees.
            int currPage = int.Parse(this.hfCurrPageIndexState.Value);
            int totalpageCount = int.Parse(this.hfPageCount.Value);
            switch (cmdArg)
            {
                case "First":
                    BindAttachmentInfo(0);
                    break;
                case "Next":
                    // Next and Prev add or subtract one from the stored index without clamping it.
                    BindAttachmentInfo(currPage + 1);
                    break;
                case "Prev":
                    BindAttachmentInfo(currPage - 1);
                    break;
                case "Last":
                    // Last uses the stored page count minus one, so 3 pages gives index 2.
                    BindAttachmentInfo(totalpageCount - 1);
                    break;
                default:
                    BindAttachmentInfo(0);
                    break;
            }
        }


        /// <summary>
        /// Adds a ClientTag attribute with the value CheckedRowCtrl to the input of each row
        /// checkbox as it renders.
        /// </summary>
        protected void CheckedRow_PreRender(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                chk.InputAttributes.Add("ClientTag", "CheckedRowCtrl");
            }
        }
        #endregion

        #region 页面控件
        protected System.Web.UI.HtmlControls.HtmlHead Head1;

        protected System.Web.UI.WebControls.GridView GridView1;

        protected Ufida.T.EAP.WebControls.PageView PageView1;

        protected Ufida.T.EAP.WebControls.PageView PageView2;

        protected Ufida.T.EAP.WebControls.MultiPage RadMultiPage1;

        protected System.Web.UI.WebControls.HiddenField hfTemplateName;

        protected System.Web.UI.WebControls.HiddenField hfDtoProp;

        protected System.Web.UI.WebControls.HiddenField hfAssociateID;

        protected System.Web.UI.WebControls.HiddenField hfAccessState;

        protected System.Web.UI.WebControls.HiddenField hfCurrPageIndexState;

        protected System.Web.UI.WebControls.HiddenField hfPageCount;

        protected System.Web.UI.WebControls.Button Delete;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        #endregion

        /// <summary>
        /// Set at the start of Page_Load and null when there is no logged-in user. Delete, toolbar
        /// and UploadData code read it later.
        /// </summary>
        private UserInfo user;

        protected string templateName;

        protected string dtoProp;

        protected string associateID;

        protected string accessState;

        protected string userName;

        /// <summary>
        /// Rows per page, passed to GetAttachmentTableForView.
        /// </summary>
        protected int pageSize = 10;

        /// <summary>
        /// Filled by BindAttachmentInfo through an out parameter and read by GridView1_DataBound.
        /// </summary>
        protected int totalPageCount;

        protected int totalCount;

        protected int currPageIndex;

        #region oss

        /// <summary>
        /// Assigned in Page_Load only while isSaas is 1.
        /// </summary>
        private IOssBase oss;


        /// <summary>
        /// These fields hold the upload parameters that Page_Load copies from GetOssUploadParams,
        /// or the local upload URL otherwise.
        /// </summary>
        protected string aliaccessid;

        protected string uploadurl;

        protected string policy;

        protected string signature;

        protected string dir;

        protected string expire;

        protected string stsToken;

        #endregion





        #region URL查看附件类型
        /// <summary>
        /// Extensions that ProcessOpenRequest always shows as text, matched by substring with the
        /// lower-cased FileType.
        /// </summary>
        private static string txtFileExts = ".txt;.js;.htm;.html;.aspx;.cs;.css;.xml;";
        #endregion

    }
}
