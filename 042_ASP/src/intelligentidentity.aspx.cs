/*
 * Runs a page that manages the attachments a user uploads for one template and starts a background
 * recognition job for them. Page_Load first disables caching and loads the user and the
 * object-storage upload parameters. It then dispatches on the "m" query value: upload, download,
 * open, or register a cloud-uploaded file. With no "m", it binds the grid, the toolbar and the
 * delete handler. The AjaxPro methods start the recognition worker and report its progress through
 * a ProgressInfo, keyed by user ID and template name, that the worker fills in and the polling
 * method reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using Ufida.T.EAP.VoucherExt.Interface;
using Ufida.T.EAP.VoucherExt.DTO;
using Ufida.T.EAP.VoucherExt.DTO.Query;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.CommonInterface.BCT;
using Ufida.T.EAP.CommonInterface.BusinessStatus;
using Ufida.T.EAP.AopBase;
using Ufida.T.EAP.Aop;
using System.Threading;
using Ufida.T.SA.Interface;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.CommonInterface.SystemManagement;

using Ufida.T.EAP.OSS.Interface;
using Ufida.T.EAP.OSS.DTO;
using System.Web.Profile;
using Ufida.T.BAP.Web.Base.ObjectInfo;

using Ufida.T.UIP.Base.ExceptionHandler;


/// <summary>
/// 智能识别
/// </summary>
[AjaxPro.AjaxNamespace("IntelligentIdentity")]
public class IntelligentIdentity : Ufida.T.EAP.BasePage, System.Web.SessionState.IRequiresSessionState
{
    #region 成员定义
    /// <summary>
    /// Chunk size in bytes (200 × 1024) for every read and write of stored file content.
    /// ProcessOpenRequest also uses it as the size limit for loading a whole file into memory.
    /// </summary>
    const int BufferLength = 204800;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected GridView GridView1;
    protected Ufida.T.EAP.WebControls.PageView PageView1;
    protected Ufida.T.EAP.WebControls.PageView PageView2;
    protected Ufida.T.EAP.WebControls.MultiPage RadMultiPage1;
    protected HiddenField hfTemplateName;
    protected HiddenField hfDtoProp;
    protected HiddenField hfAssociateID;
    protected HiddenField hfAccessState;
    protected HiddenField hfCurrPageIndexState;
    protected HiddenField hfPageCount;
    protected Button Delete;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Taken from the request context in Page_Load; null when no user is logged in, in which case
    /// userName falls back to the "uName" query value.
    /// </summary>
    private UserInfo user;
    protected string templateName;
    protected string customerId;
    protected string dtoProp;
    protected string associateID;
    protected string accessState;
    protected string userName;
    private IOssBase oss;
    /// <summary>
    /// These upload parameters are filled on every successful Page_Load from
    /// IOssBase.GetOssUploadParams and are exposed as protected fields, so the page markup can read
    /// them.
    /// </summary>
    protected string aliaccessid;
    protected string uploadurl;
    protected string policy;
    protected string signature;
    protected string dir;
    protected string expire;
    protected string stsToken;
    protected int totalPageCount;
    protected int totalCount;
    protected int currPageIndex;
    /// <summary>
    /// Created with the page instance, so every handler in this class shares the same attachment
    /// service.
    /// </summary>
    IAttachmentService attachmentService = ServiceFactory.getService<IAttachmentService>();
    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }
    /// <summary>
    /// Starts true and is cleared only in Page_Load when AccessState is "edit" and the account has
    /// not been carried into a new period.
    /// </summary>
    protected bool ReadOnly = true;
    protected string filePostUrl = string.Empty;
    protected int pageSize = 10;
    protected HttpApplication ApplicationInstance { get { return Context.ApplicationInstance; } }
    /// <summary>
    /// Kept in ViewState so the value survives postbacks; reads 50 when nothing has been stored
    /// yet.
    /// </summary>
    protected int MaxSize
    {
        get
        {
            object obj = ViewState["MaxSize"];
            return  obj == null ? 50 : Convert.ToInt32(obj);
        }
        set
        {
            ViewState["MaxSize"] = value;
        }
    }
    #endregion

    #region Page Methods
    /// <summary>
    /// The order of steps matters: caching is disabled first, user and storage parameters are
    /// loaded next, and any failure there ends the method before a request mode is handled.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        AjaxPro.Utility.RegisterTypeForAjax(typeof(IntelligentIdentity));

        // Response headers must be set before anything is written, so this runs first.
        ClearCache();  //清空缓存

        //登录
        try
        {
            user = (UserInfo)TPContext.Current.User;
            if (user != null)
            {
                userName = user.PersonName;
            }
            else
            {
                // Anonymous requests take the display name from the URL-decoded "uName" query
                // value, or an empty string when it is absent.
                userName = Page.Request.QueryString["uName"] == null ? string.Empty : Server.UrlDecode(Page.Request.QueryString["uName"]);
            }
            this.oss = ServiceFactory.getService<IOssBase>();
            // Called on every request, postbacks included, so the storage parameters rendered to
            // the page are current each time.
            OssUploadParam param = oss.GetOssUploadParams(true);
            this.aliaccessid = param.OssAccessKeyId;
            this.stsToken = param.X_Oss_Security_Token;
            this.signature = param.Signature; ;
            this.policy = param.Policy;
            this.expire = param.Expire;
            this.uploadurl = param.UploadUrl;
            this.dir = param.Key;
            if (!Page.IsPostBack)
            {
                if (user != null)
                {
                    // Issued only on the first GET and only for a logged-in user; the cookie is
                    // created as persistent because the second argument is true.
                    HttpCookie cookie = FormsAuthentication.GetAuthCookie(user.UserName, true);
                    this.Response.SetCookie(cookie);
                }
            }
        }
        catch (Exception ex)
        {
            // Only a storage exception nested exactly two levels deep with error code "001" is
            // shown to the user as an alert; every other failure goes to the general exception
            // handler.
            if (ex.InnerException != null && ex.InnerException.InnerException != null && ex.InnerException.InnerException is OSSException
                && ((OSSException)ex.InnerException.InnerException).ErrorCode == "001")
            {
                string msg = ((OSSException)ex.InnerException.InnerException).Message;
                if (!this.ClientScript.IsStartupScriptRegistered(GetType(), "error_js"))
                {
                    // The script calls itself again through setTimeout until document.readyState
                    // is 'complete'. It then uses MessageBox when that object exists and Talert
                    // otherwise.
                    string script = string.Format(@"(function(){{
                                if(document.readyState == 'complete')
                                    {{
                                        if(typeof MessageBox == ""undefined"")
                                             Talert('{0} <br> {1}',3);
                                        else
                                             MessageBox.Alert('{0}','{1}',{2},{3});
                                    }}
                                else
                                    window.setTimeout(arguments.callee,0);
                            }})();",
                    "提示", msg, "null", "{Icon:'Information',MultiLine:false}");
                    this.ClientScript.RegisterStartupScript(GetType(), "error_js", script, true);
                    UIPExcLogManager.AddLog("错误:" + ex.Message + "\r\n 堆栈:" + ex.StackTrace);
                }
            }
            else
            {
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
            }
            // Returning here skips mode dispatch and binding, so a failed parameter load leaves
            // the grid and toolbar unbound.
            return;
        }


        // Physical path of this page, exposed to the markup.
        filePostUrl = Page.Request.MapPath(Page.Request.FilePath);

        // The mode is compared case-insensitively: "u" stores a posted file, "d" downloads, "o"
        // opens for viewing, and "cloud" registers a file already placed in object storage.
        string method = Page.Request.QueryString["m"];
        if (!string.IsNullOrEmpty(method))
        {
            if (method.ToLower() == "u")      //上传附件
            {
                ProcessUploadRequest();
                // Rebinds the page index saved in hfCurrPageIndexState, falling back to page 0
                // when the field is empty.
                BindAttachmentInfo(string.IsNullOrEmpty(hfCurrPageIndexState.Value) ? 0 : int.Parse(hfCurrPageIndexState.Value));
            }
            else if (method.ToLower() == "d") //下载附件
            {
                ProcessDownloadRequest();
            }
            else if (method.ToLower() == "o") //查看附件
            {
                ProcessOpenRequest();
            }
            else if (method.ToLower() == "cloud")
            {
                // OnProcessUploadRequest returns true on every path that reaches its end, so the
                // rebind and the 200 status follow any upload that does not throw.
                if (OnProcessUploadRequest())
                {
                    BindAttachmentInfo(string.IsNullOrEmpty(hfCurrPageIndexState.Value) ? 0 : int.Parse(hfCurrPageIndexState.Value));
                    this.Page.Response.StatusCode = 200;
                }

            }
        }
        else
        {

            if (!Page.IsPostBack)
            {
                // These values come from the query string only on the first load; postbacks
                // restore them from the hidden fields set below.
                templateName = Page.Request.QueryString["TemplateName"];
                customerId = Page.Request.QueryString["customerId"];
                dtoProp = Page.Request.QueryString["DTOProp"];
                // Example: template "T1" and user ID 7 give "T1_7". The same rule builds
                // AssociateID in both upload paths, so uploads and the list match.
                associateID = templateName + "_" + TPContext.Current.User.UserID;
                accessState = Page.Request.QueryString["AccessState"];

                hfTemplateName.Value = templateName;
                hfDtoProp.Value = dtoProp;
                hfAssociateID.Value = associateID;
                hfAccessState.Value = accessState;
                // A missing or non-numeric MaxSize value falls back to 50.
                string maxSizeText = Page.Request.QueryString["MaxSize"];
                int size;
                if (!int.TryParse(maxSizeText, out size)) {
                    size = 50;
                }
                // Uses the referrer's host, or the request's own host when there is no referrer.
                // If that host contains the cloud domain named below, the limit is forced to 1.
                var domain = System.Web.HttpContext.Current.Request.UrlReferrer != null ? System.Web.HttpContext.Current.Request.UrlReferrer.Host : null;
                if (string.IsNullOrEmpty(domain)) {
                    domain = System.Web.HttpContext.Current.Request.Url.Host;
                }
                if (domain.ToLower().Contains("tpluscloud.com")) {
                    size = 1;
                }
                this.MaxSize = size;
                BindAttachmentInfo();
            }
            else
            {
                templateName = hfTemplateName.Value;
                dtoProp = hfDtoProp.Value;
                associateID = hfAssociateID.Value;
                accessState = hfAccessState.Value;

            }

            

            // Editing is allowed only when AccessState equals "edit", ignoring case. Any other
            // value, or none, makes the page read-only.
            if (!string.IsNullOrEmpty(accessState) && accessState.ToLower() == "edit")
            {
                ReadOnly = false;

            }
            else
            {
                ReadOnly = true;

            }

            IAccount iAccount = ServiceFactory.getService<IAccount>();
            bool isCarryPerioded = iAccount.IsCarryPerioded(user.DataSource);

            // Once the account has been carried into a new period, the first grid column is hidden
            // and the page becomes read-only, even in edit mode.
            if (isCarryPerioded) {
                GridView1.Columns[0].Visible = false;
                ReadOnly = true;

            }
            BindToolbar();
            // Attached on every non-mode request, postbacks included. Postback events are raised
            // after Load, so the handler is in place when a Delete click is dispatched.
            Delete.Click += new EventHandler(DeleteButton_Click);
        }
        
    }

    /// <summary>
    /// Sets an expiry in the past plus no-cache and no-store, so the browser fetches the attachment
    /// list again instead of showing a stored copy.
    /// </summary>
    private void ClearCache()
    {
        //清空浏览器缓存
        Response.Buffer = true;
        Response.ExpiresAbsolute = DateTime.Now.AddDays(-1);
        Response.Cache.SetExpires(DateTime.Now.AddDays(-1));
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.Cache.SetNoStore();
    }




    /// <summary>
    /// Handles two sources. A row-level LinkButton with ID "rowDelBtn" deletes the single
    /// attachment whose ID is in its CommandName. Any other sender deletes every row whose
    /// "CheckedRow" checkbox is ticked.
    /// </summary>
    protected void DeleteButton_Click(object sender, EventArgs e)
    {
        bool success = false;
        LinkButton lb = sender as LinkButton;
        if (lb != null && lb.ID == "rowDelBtn" && !string.IsNullOrEmpty(lb.CommandName))
        {
            int count = attachmentService.DeleteAttachment(lb.CommandName);
            if (count > 0)
            {
                success = true;
            }
        }
        else
        {
            foreach (GridViewRow row in GridView1.Rows)
            {
                CheckBox ckb = row.Cells[0].FindControl("CheckedRow") as CheckBox;
                if (ckb != null)
                {
                    if (ckb.Checked)
                    {
                        // The attachment ID is the grid's data key for the row.
                        string id = GridView1.DataKeys[row.DataItemIndex].Value.ToString();
                        int count = attachmentService.DeleteAttachment(id);
                        if (count > 0)
                        {
                            success = true;
                        }

                    }
                }
            }
        }

        // Counts as success if at least one deletion reported affected rows. The grid is then
        // rebound at page 0; when nothing was deleted, no message is shown and nothing is rebound.
        if (success)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "__deleteMst", "MessageBox.Alert('删除成功！');", true);
            //重新绑定数据
            BindAttachmentInfo();
        }
    }

    /// <summary>
    /// Builds four toolbar items (upload, delete, close, start recognition) with UIDs 1 to 4,
    /// serializes them, and registers a client script that creates the toolbar in
    /// 'toolbarContainer' with 'ToolbarClicked' as its click handler.
    /// </summary>
    private void BindToolbar()
    {
        ToolbarItemInfo item1 = new ToolbarItemInfo();
        item1.HasEvent = true;
        item1.Id = "Upload";
        item1.Text = "上传";
        item1.ShortKey = "U";
        item1.Visible = true;
        // The upload item is created disabled; the other three start enabled.
        item1.Enable = false;
        item1.UID = 1;

        ToolbarItemInfo item2 = new ToolbarItemInfo();
        item2.Enable = true;
        item2.HasEvent = true;
        item2.Id = "Delete";
        item2.Text = "删除";
        item2.ShortKey = string.Empty;
        item2.Visible = true;
        item2.UID = 2;

        ToolbarItemInfo item3 = new ToolbarItemInfo();
        item3.Enable = true;
        item3.HasEvent = true;
        item3.Id = "Exit";
        item3.Text = "关闭";
        item3.ShortKey = string.Empty;
        item3.Visible = true;
        item3.UID = 3;

        ToolbarItemInfo item4 = new ToolbarItemInfo();
        item4.Enable = true;
        item4.HasEvent = true;
        item4.Id = "BeginRec";
        item4.Text = "开始识别";
        item4.ShortKey = string.Empty;
        item4.Visible = true;
        item4.UID = 4;

        List<ToolbarItemInfo> items = new List<ToolbarItemInfo>();
        items.Add(item1);
        items.Add(item2);
        items.Add(item3);
        items.Add(item4);
        string serializeItems = new Ufida.T.BAP.Web.Base.Loader.ToolbarItemConverter().Serialize(items);

        string script = @"$T.Bap.UI.Toolbar.Create('toolbarContainer','ToolbarClicked',{0});";
        script = string.Format(script, serializeItems);

        ClientScript.RegisterStartupScript(GetType(), "__toolbar", script, true);
    }



    /// <summary>
    /// Always rebinds from the first page.
    /// </summary>
    private void BindAttachmentInfo()
    {
        int pageCount = this.GridView1.PageIndex;
        BindAttachmentInfo(0);
    }

    private void ClearAttachmentInfo()
    {
    }



    /// <summary>
    /// Stores the page index in hfCurrPageIndexState so later upload requests ("u" and "cloud") can
    /// rebind the same page.
    /// </summary>
    private void BindAttachmentInfo(int pageIndex)
    {
        this.hfCurrPageIndexState.Value = pageIndex.ToString();
        currPageIndex = pageIndex;

        #region 查询附件子表
        // Builds a filter such as "TemplateName=N'T1' and AssociateID=N'T1_7'" from whichever
        // hidden fields are set, then strips the trailing " and " (5 characters).
        StringBuilder CondAttr = new StringBuilder();
        if (!string.IsNullOrEmpty(hfTemplateName.Value))
        {
            CondAttr.Append("TemplateName=N'").Append(hfTemplateName.Value).Append("' and ");
        }
        if (!string.IsNullOrEmpty(hfDtoProp.Value))
        {
            CondAttr.Append("DTOProp=N'").Append(hfDtoProp.Value).Append("' and ");
        }
        if (!string.IsNullOrEmpty(hfAssociateID.Value))
        {
            CondAttr.Append("AssociateID=N'").Append(hfAssociateID.Value).Append("' and ");
        }

        string condAttr = CondAttr.ToString();
        if (condAttr.EndsWith(" and "))
        {
            condAttr = condAttr.Substring(0, condAttr.Length - 5);
        }
        // The list shown in the grid is fetched by AssociateID alone.
        IList<AttachmentInfo> attachmentList = attachmentService.GetAttachmentListByAssociateID(hfAssociateID.Value);
        #endregion

        hfPageCount.Value = totalPageCount.ToString();
        GridView1.PageIndex = pageIndex;
        GridView1.DataSource = attachmentList;
        GridView1.DataBind();
    }
    #endregion

    #region util methods

    /// <summary>
    /// Divides by 1024 while the value is above 1024 and picks the unit from ext. Example: 2048
    /// gives "2 KB"; 500 stays at index 0, is divided once more and gives "0.49 KB", so results
    /// never use "B".
    /// </summary>
    public string BytesConvert(double bytes)
    {
        int index = 0;
        while (bytes > 1024)
        {
            bytes /= 1024;
            index++;
        }
        // Values of 1024 or less are still shown in KB; for example, exactly 1024 becomes "1 KB".
        if (index == 0)
        {
            bytes /= 1024;
            index++;
        }
        return Math.Round((decimal)bytes, 2).ToString() + " " + ext[index];
    }

    private static readonly string[] ext = new string[] { "B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

    /// <summary>
    /// Matched with String.Contains against the lower-cased FileType. An empty FileType therefore
    /// also counts as text, because every string contains the empty string.
    /// </summary>
    private static string txtFileExts = ".txt;.js;.htm;.html;.aspx;.cs;.css;.xml;";


    #endregion

    #region 附件处理统一方法

    /// <summary>
    /// Returns 404 and ends the response when the "id" query value matches no attachment. Otherwise
    /// the file is sent as a download from object storage or from the attachment service's content
    /// stream.
    /// </summary>
    private void ProcessDownloadRequest()
    {
        string id = Page.Request.QueryString["id"];

        AttachmentInfo att = attachmentService.GetAttachment(id);
        if (att == null)
        {
            Page.Response.StatusCode = 404;
            Page.Response.StatusDescription = "File Not found.";
            Page.Response.End();
            return;

        }

        // Attachments whose UploadPath points at the object-storage host are read through
        // IOssBase; all others come from the attachment service.
        if (!string.IsNullOrEmpty(att.UploadPath) && att.UploadPath.Contains("oss-cn-beijing.aliyuncs.com"))
        {
            IOssBase ossService = ServiceFactory.getService<IOssBase>();

            string encodeFileName = HttpUtility.UrlPathEncode(att.FileName);
            try
            {

                // Copies the remote stream to the response in 327670-byte chunks.
                Stream stream = ossService.GetObjByUri(att.UploadPath);
                byte[] buffer = new byte[327670];
                int readCount = 0;
                while ((readCount = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Response.OutputStream.Write(buffer, 0, readCount);
                }
                Response.ContentType = "application/octet-stream";
                Response.AddHeader("Content-Disposition", "attachment;  filename=" + encodeFileName);
                stream.Close();
                Response.End();
            }
            catch (Exception ex)
            {
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
                return;
            }
        }
        else
        {
            // Clears anything already buffered so only the file bytes follow. Content-Length comes
            // from the stored FileSize, not from the bytes actually read.
            Page.Response.Clear();
            Page.Response.BufferOutput = true;
            string encodeFileName = HttpUtility.UrlPathEncode(att.FileName);
            Page.Response.ContentType = "application/octet-stream";
            Page.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + encodeFileName.ToString() + "\"");
            Page.Response.AddHeader("Content-Length", att.FileSize.ToString());
            //打开文件内容流
            object fs = Guid.Empty;
            try
            {
                //创建缓冲区
                byte[] buffer = new byte[BufferLength];
                fs = attachmentService.CreateFileContentStream(att, false);
                int readCount = 0;
                // Stops early if the client disconnects. ReadFileContent returning 0 marks the end
                // of the content.
                while (Page.Response.IsClientConnected && (readCount = attachmentService.ReadFileContent(fs, buffer, 0, BufferLength)) != 0)
                {
                    Page.Response.OutputStream.Write(buffer, 0, readCount);
                }
                // The download count is increased only after the loop finishes without an
                // exception.
                attachmentService.UpdateDownloadCount(att.ID.ToString());
            }
            catch (Exception ex)
            {
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
            }
            finally
            {
                //关内件闭内容流
                if (fs.ToString() != Guid.Empty.ToString())
                {
                    // fs starts as Guid.Empty as a marker. The stream is closed only when
                    // CreateFileContentStream replaced that marker, so a failure during creation
                    // skips the close.
                    attachmentService.CloseFileContentStream(fs);
                }
            }
            Page.Response.End();
        }
    }


    /// <summary>
    /// Detects a byte-order mark in the first four bytes: FE FF gives big-endian UTF-16; FF FE
    /// gives little-endian UTF-16 unless the third byte is FF; EF BB BF gives UTF-8. Otherwise it
    /// returns null. The array must hold at least 4 bytes.
    /// </summary>
    public Encoding GetEncoding(byte[] sytes)
    {
        Encoding myEncoding = null;
        byte nb0 = sytes[0];
        byte nb1 = sytes[1];
        byte nb2 = sytes[2];
        byte nb3 = sytes[3];

        if (nb0 == 0xFE && nb1 == 0xFF)
            myEncoding = Encoding.BigEndianUnicode;
        if (nb0 == 0xFF && nb1 == 0xFE && nb2 != 0xFF)
            myEncoding = Encoding.Unicode;
        if (nb0 == 0xEF && nb1 == 0xBB && nb2 == 0xBF)
            myEncoding = Encoding.UTF8;

        return myEncoding;
    }
    /// <summary>
    /// Treats a buffer as text when it contains no zero byte; an empty buffer counts as text.
    /// </summary>
    public bool IsTextFile(byte[] buffer)
    {
        foreach (byte b in buffer)
        {
            if (b == 0x00) return false;
        }
        return true;

    }
    /// <summary>    
    /// 通过指定编码读StreamReader文件，避免文件的编码不是utf-8格式    
    /// </summary>    
    /// <param name="stream"></param>    
    /// <param name="defaultEncoding">默认编码</param>    
    /// <returns></returns>    
    public Encoding GetEncoding(Stream stream, Encoding defaultEncoding)
    {
        //读取开头两个字节的编码，如果大于三个则获取改变默认编码    
        Encoding retEncoding = defaultEncoding;
        // Streams shorter than 2 bytes, or a null stream, keep defaultEncoding. Longer ones take
        // the BOM result, which is null when no mark is found. The stream must support Length and
        // Seek.
        if (stream != null && stream.Length >= 2)
        {
            byte[] headBytes = new byte[4];
            byte nb0 = 0;
            byte nb1 = 0;
            byte nb2 = 0;
            byte nb3 = 0;

            // Seeking to the start returns 0, so pos is always 0 and the stream is left at its
            // beginning afterwards.
            long pos = stream.Seek(0, SeekOrigin.Begin); //返回到流开始位置    
            stream.Seek(0, SeekOrigin.Begin);  //定位位置    
            int b0 = stream.ReadByte();
            nb0 = Convert.ToByte(b0);
            nb1 = Convert.ToByte(stream.ReadByte());
            // For 2- or 3-byte streams the unread header bytes stay 0, so only marks that fit in
            // the real length can match.
            if (stream.Length >= 3)
            {
                nb2 = Convert.ToByte(stream.ReadByte());
            }
            if (stream.Length >= 4)
            {
                nb3 = Convert.ToByte(stream.ReadByte());
            }
            stream.Seek(pos, SeekOrigin.Begin); //返回到流开始位置    
            headBytes[0] = nb0;
            headBytes[1] = nb1;
            headBytes[2] = nb2;
            headBytes[3] = nb3;

            //通过指定字节获取编码设置    
            retEncoding = GetEncoding(headBytes);
        }
        return retEncoding;
    }

    /// <summary>
    /// Renders an in-memory buffer as HTML-encoded preformatted text. Without a byte-order mark it
    /// decodes with Encoding.Default; the buffer needs at least 4 bytes for the BOM check.
    /// </summary>
    private void ProcessTxtFileOpenRequest(byte[] buffer)
    {
        Encoding encoding = GetEncoding(buffer);
        if (encoding == null)
        {
            encoding = Encoding.Default;
        }
        string txt = encoding.GetString(buffer, 0, buffer.Length);


        Page.Response.Output.Write("<pre style=\"word-wrap:break-word;\" wrap=\"soft\">");
        Page.Response.Output.Write(HttpUtility.HtmlEncode(txt));
        Page.Response.Output.Write("</pre>");
    }

    /// <summary>
    /// Streams the whole file into a StringBuilder in chunks of BufferLength and writes it out as
    /// one HTML-encoded pre block.
    /// </summary>
    private void ProcessTxtFileOpenRequest(AttachmentInfo att)
    {
        object fs = Guid.Empty;
        try
        {
            byte[] buffer = new byte[BufferLength];
            MemoryStream ms = new MemoryStream();
            StringBuilder sb = new StringBuilder();
            fs = attachmentService.CreateFileContentStream(att, false);
            // The first chunk is read before the loop so the encoding can be detected from its
            // first bytes; that encoding is then used for every chunk.
            int readCount = attachmentService.ReadFileContent(fs, buffer, 0, BufferLength);

            Encoding encoding = GetEncoding(buffer);
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }

            // Reading stops when the client disconnects; the text gathered so far is still written
            // out.
            while (Page.Response.IsClientConnected && readCount != 0)
            {
                sb.Append(encoding.GetString(buffer, 0, readCount));
                readCount = attachmentService.ReadFileContent(fs, buffer, 0, BufferLength);

            }


            Page.Response.Output.Write("<pre style=\"word-wrap:break-word;\" wrap=\"soft\">");
            Page.Response.Output.Write(HttpUtility.HtmlEncode(sb.ToString()));
            Page.Response.Output.Write("</pre>");
        }
        catch (Exception ex)
        {
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
        }
        finally
        {
            //关闭文件内容流
            if (fs.ToString() != Guid.Empty.ToString())
            {
                attachmentService.CloseFileContentStream(fs);
            }

        }
    }


    /// <summary>
    /// Shows an attachment in the browser. It returns 404 when the ID is unknown and counts a view
    /// before writing any content.
    /// </summary>
    private void ProcessOpenRequest()
    {
        string id = Page.Request.QueryString["id"];

        AttachmentInfo att = attachmentService.GetAttachment(id);
        if (att == null)
        {
            Page.Response.StatusCode = 404;
            Page.Response.StatusDescription = "File Not found.";
            Page.Response.End();
            return;
        }

        // The view is counted as soon as the attachment is found, even if writing the content
        // later fails.
        attachmentService.UpdateViewCount(att.ID.ToString());

        Page.Response.Clear();
        Page.Response.BufferOutput = true;


        // The page title becomes the file name. Files whose extension is in txtFileExts go
        // straight to the text renderer; other files are first probed for a byte-order mark.
        Page.Title = att.FileName;

        #region

        //判断是否为文本文件
        if (txtFileExts.Contains(att.FileType.ToLower()))
        {

            ProcessTxtFileOpenRequest(att);

        }
        else
        {
            // Reads only the first 5 bytes for the BOM probe, then closes the stream at once; the
            // content is reopened by whichever branch renders it.
            object fs = Guid.Empty;
            byte[] head = new byte[5];
            try
            {
                fs = attachmentService.CreateFileContentStream(att, false);
                attachmentService.ReadFileContent(fs, head, 0, 5);
            }
            catch (Exception ex)
            {
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
            }
            finally
            {
                //关闭文件内容流
                if (fs.ToString() != Guid.Empty.ToString())
                {
                    attachmentService.CloseFileContentStream(fs);
                }
            }


            Encoding encoding = GetEncoding(head);
            if (encoding != null)
            {
                ProcessTxtFileOpenRequest(att);
            }
            else if (att.FileSize <= BufferLength) //如果小于
            {
                // Files of at most BufferLength bytes are loaded whole. They are rendered as text
                // if they contain no zero byte, and otherwise sent inline as binary.
                byte[] buffer = attachmentService.GetAttachmentFileContent(att.ID.ToString());
                if (IsTextFile(buffer))
                {
                    ProcessTxtFileOpenRequest(buffer);
                }
                else
                {
                    // Inline disposition asks the browser to display the file rather than save it.
                    Page.Response.ContentType = "application/octet-stream";

                    string encodeFileName = HttpUtility.UrlPathEncode(att.FileName);
                    Page.Response.AddHeader("Content-Disposition", "inline;filename=" + encodeFileName);
                    Page.Response.AddHeader("Content-Length", att.FileSize.ToString());
                    Page.Response.OutputStream.Write(buffer, 0, buffer.Length);
                }

            }
            else
            {
                // Files larger than BufferLength are streamed inline in chunks without the text
                // check.
                Page.Response.ContentType = "application/octet-stream";

                string encodeFileName = HttpUtility.UrlPathEncode(att.FileName);
                Page.Response.AddHeader("Content-Disposition", "inline;filename=" + encodeFileName);
                Page.Response.AddHeader("Content-Length", att.FileSize.ToString());
                //打开文件内容流
                object fs2 = Guid.Empty;
                try
                {
                    //创建缓冲区
                    byte[] buffer = new byte[BufferLength];
                    fs2 = attachmentService.CreateFileContentStream(att, false);
                    int readCount = 0;
                    while (Page.Response.IsClientConnected && (readCount = attachmentService.ReadFileContent(fs2, buffer, 0, BufferLength)) != 0)
                    {
                        Page.Response.OutputStream.Write(buffer, 0, readCount);
                    }

                }
                catch (Exception ex)
                {
                    ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
                }
                finally
                {
                    //关闭文件内容流
                    if (fs2.ToString() != Guid.Empty.ToString())
                    {
                        attachmentService.CloseFileContentStream(fs2);
                    }
                }


            }
        }
        #endregion

        Page.Response.End();
    }

    /// <summary>
    /// Stores a file posted in the "file" form field. The attachment record is created first and
    /// the content is written to it afterwards. The response is always ended, even when no file was
    /// posted.
    /// </summary>
    private void ProcessUploadRequest()
    {
        //webUploader默认是走类似这个方式进行文件上传。
        HttpPostedFile attachmentFile = Page.Request.Files["file"];
        if (attachmentFile != null)
        {
            // AssociateID uses the same template-plus-user-ID rule as Page_Load, so the new row
            // appears in this user's list.
            AttachmentInfo att = new AttachmentInfo();
            att.TemplateName = Page.Request.QueryString["TemplateName"]; ;
            att.DTOProp = Page.Request.QueryString["DTOProp"]; ;
            att.AssociateID = att.TemplateName + "_" + TPContext.Current.User.UserID;
            att.Creater = userName;
            att.CreateTime = DateTime.Now;
            att.FileName = attachmentFile.FileName;
            att.FileType = Path.GetExtension(attachmentFile.FileName);
            att.FileSize = attachmentFile.ContentLength;
            att.FileContent = null;
            att.ViewCount = 0;
            att.DownloadCount = 0;

            // Creating the record before writing content is why the error path below must delete
            // it again.
            attachmentService.UploadAttachment(att);

            bool error = false;
            object fs = Guid.Empty;
            try
            {
                // Opening with true prepares the stream for writing; the posted stream is copied
                // in chunks of BufferLength.
                fs = attachmentService.CreateFileContentStream(att, true);
                byte[] buffer = new byte[BufferLength];
                int readSize = 0;
                while ((readSize = attachmentFile.InputStream.Read(buffer, 0, BufferLength)) != 0)
                {
                    attachmentService.WriteFileContent(fs, buffer, 0, readSize);
                }
                Page.Response.StatusCode = 200;
            }
            catch (Exception)
            {
                // Any write failure sets status 500 with a message and marks the upload for
                // removal.
                Page.Response.StatusCode = 500;
                Page.Response.StatusDescription = "保存文件出错。";
                error = true;
            }
            finally
            {
                //关闭文件内容流
                if (fs.ToString() != Guid.Empty.ToString())
                {
                    attachmentService.CloseFileContentStream(fs);
                }
            }

            // Removes the record created above, so a failed upload leaves no listed attachment
            // without content.
            if (error)
            {
                attachmentService.DeleteAttachment(att.ID.ToString());
            }
        }

        Page.Response.End();
    }
    #endregion

    #region  webMethod

    /// <summary>
    /// Starts recognition for templateName on a worker thread. The worker reports through a
    /// ProgressInfo created here, keyed by user ID and template name, which GetProgressState later
    /// reads.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public string IntelligentIdentityProgress(string templateName, string customerId)
    {
        string flag = "true";
        // Creating the progress entry before starting the thread ensures it exists when the client
        // begins polling.
        ProgressInfo progressInfo = ProgressHelper.Create(TPContext.Current.User.UserID, templateName, templateName);

        // The method returns as soon as the worker is started. Worker failures are stored in
        // progressInfo.ErrorInfo and reach the client through GetProgressState.
        Thread t = ServiceFactory.AsyncByThread(() =>
        {
            try
            {
                Dictionary<string, object> dictParams = new Dictionary<string, object>();
                dictParams.Add("customerId", customerId);

                IIntelligentIdentityService iService = ServiceFactory.getService<IIntelligentIdentityService>();

                iService.IntelligentIdentityProgress(templateName, progressInfo);
            }
            catch (Exception exception)
            {
                progressInfo.ErrorInfo = exception;
                flag = exception.Message;
            }
        });
        // Attaching the thread lets Cancel and Finish on the progress object act on this worker.
        progressInfo.WorkThread = t;
        return flag;
    }

    /// <summary>
    /// Returns curStep, maxStep, curStepMessage and errorStr for the caller's job. It returns an
    /// empty dictionary when no job is registered for this user and template.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public Dictionary<string, string> GetProgressState(string templateName)
    {
        string error = string.Empty;
        Dictionary<string, string> ret = new Dictionary<string, string>();

        UserInfo user = TPContext.Current.User;
        // Looked up by the current user's ID, so each user only sees their own job for a template.
        ProgressInfo progressInfo = ProgressHelper.Get(TPContext.Current.User.UserID, templateName);
        if (progressInfo != null)
        {
            if (progressInfo.ErrorInfo != null && progressInfo.ErrorInfo.ToString() != string.Empty)
            {
                // A BusinessException with an error code is turned into a localized message; any
                // other error shows its raw Message.
                if (progressInfo.ErrorInfo is BusinessException)
                {
                    BusinessException ex = progressInfo.ErrorInfo as BusinessException;
                    if (ex != null && !string.IsNullOrEmpty(ex.ErrorCode))
                    {
                        string errorCode = ex.ErrorCode;
                        string resourceKey = string.Empty;
                        // The resource class is the part before the first underscore, for example
                        // "ABC_12" gives "ABC". Codes without an underscore at index above 0 use
                        // their leading non-digits, so "ABC123" also gives "ABC".
                        if (errorCode.IndexOf("_") > 0)
                        {
                            int separatorIndex = errorCode.IndexOf("_");
                            resourceKey = errorCode.Substring(0, separatorIndex);
                        }
                        else
                        {
                            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\D*");
                            resourceKey = regex.Match(errorCode).Value;
                        }
                        // The full error code is the resource key within that class.
                        error = GetGlobalResourceObject(resourceKey, ex.ErrorCode).ToString();
                        if (error.Contains("{0}"))
                            error = error.Replace("{0}", ex.OperatingValue);
                        // Variables fill the placeholders starting at {1}: with Variables
                        // ["x","y"], {1} becomes "x" and {2} becomes "y". {0} is filled from
                        // OperatingValue above.
                        if (ex.Variables != null)
                        {
                            for (int index = 0; index < ex.Variables.Count; index++)
                                error = error.Replace("{" + (index + 1) + "}", ex.Variables[index]);
                        }
                    }
                    else
                        error = progressInfo.ErrorInfo.Message.ToString();
                }
                else
                    error = progressInfo.ErrorInfo.Message.ToString();
            }
            ret.Add("curStep", progressInfo.Value.ToString());
            ret.Add("maxStep", progressInfo.Max.ToString());
            ret.Add("curStepMessage", progressInfo.Message);
            ret.Add("errorStr", error);
            // A finished or failed job is cancelled and removed at once, so the next poll gets an
            // empty dictionary. The client must treat this reply as final.
            if (progressInfo.Value == progressInfo.Max || !string.IsNullOrEmpty(error))
            {
                progressInfo.Cancel();
                ProgressHelper.RemoveAtOnce(TPContext.Current.User.UserID, templateName);
            }
        }

        return ret;
    }

    /// <summary>
    /// Marks the caller's job as finished if it exists; the entry is not removed here.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public void LogoutInvoicing(string templateName)
    {
        ProgressInfo progressInfo = ProgressHelper.Get(TPContext.Current.User.UserID, templateName);

        if (progressInfo != null)
        {
            progressInfo.Finish();
        }
    }
    #endregion

    #region 处理返回的结果
    /// <summary>
    /// Writes result as AjaxPro JSON with status 200 after clearing any buffered output, then ends
    /// the response.
    /// </summary>
    private void ProcessResponseResult(object result)
    {
        string ret = AjaxPro.JavaScriptSerializer.Serialize(result);
        Page.Response.Clear();
        Page.Response.StatusCode = 200;
        Page.Response.Write(ret);
        Page.Response.End();
    }
    #endregion

    #region 创建/修改附件



    /// <summary>
    /// Registers a file the client has already uploaded to temporary object storage. The file is
    /// moved to its permanent location and an attachment row pointing at it is created; the
    /// "fileName" and "fileSize" query values are required.
    /// </summary>
    private bool OnProcessUploadRequest()
    {
        string fileName = Page.Request.QueryString["fileName"];
        // Keeps the original extension on a new lower-case GUID name: "scan.PNG" becomes
        // "<guid>.PNG", and a name without a dot gets no extension.
        string saveFileName = System.Guid.NewGuid().ToString().ToLower() + (fileName.LastIndexOf(".") >= 0 ? fileName.Substring(fileName.LastIndexOf(".")) : string.Empty);
        string fileType = System.IO.Path.GetExtension(fileName);//文件类型
        string resType = this.GetResType(fileType);
        // The returned URL becomes UploadPath, which ProcessDownloadRequest later uses to choose
        // the object-storage branch.
        string uploadUrl = oss.MoveFileFromTmp(fileName, "SA", "IntelligentIdentity", resType, saveFileName);
        // Parsed after the move, so a missing or non-numeric size throws only once the file has
        // already been moved.
        long fileSize = long.Parse(Page.Request.QueryString["fileSize"]);
        AttachmentInfo att = new AttachmentInfo()
        {
            TemplateName = Page.Request.QueryString["TemplateName"],
            DTOProp = Page.Request.QueryString["DTOProp"],
            AssociateID = Page.Request.QueryString["TemplateName"] + "_" + TPContext.Current.User.UserID,
            Creater = userName,
            CreateTime = DateTime.Now,
            FileName = fileName,
            FileType = fileType,
            FileSize = fileSize,
            FileContent = null,
            ViewCount = 0,
            DownloadCount = 0,
            UploadPath = uploadUrl
        };

        attachmentService.UploadAttachment(att);
        return true;
    }

    /// <summary>
    /// Maps a file extension to "pic" for common image types and to "doc" for everything else; null
    /// or empty input also gives "doc".
    /// </summary>
    public string GetResType(string ext)
    {
        string resType = "doc";
        // Lower-casing makes ".PNG" match; the cases list each type with and without the leading
        // dot, so "png" matches too.
        ext = string.IsNullOrEmpty(ext) ? ext : ext.ToLower();
        switch (ext)
        {
            case ".png":
            case ".jpg":
            case ".bmp":
            case ".jpeg":
            case ".gif":
            case ".svg":
            case ".webp":
            case ".tiff":
            case "png":
            case "jpg":
            case "bmp":
            case "jpeg":
            case "gif":
            case "svg":
            case "webp":
            case "tiff":
                {
                    resType = "pic";
                    break;
                }
        }
        return resType;
    }


    /// <summary>
    /// Shows the bottom pager row only when totalPageCount is above 1.
    /// </summary>
    protected void GridView1_DataBound(object sender, EventArgs e)
    {
        if (totalPageCount > 1)
        {
            GridView1.BottomPagerRow.Visible = true;
        }
    }

    #endregion
}
