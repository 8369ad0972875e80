/*
 * Handles a formula-import page. On load it reads the Action, id and reportName request values
 * into fields. A button click then uploads the .txt file chosen in the UploadTemplate control. A
 * successful upload stores the cleaned server path in uploadpath and sets stepNext to true; a
 * rejected or non-.txt name leaves stepNext false.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using Ufida.T.EAP.ZalleLix.UI;
using System.Web.Profile;
using Ufida.T.TUFO.FormReport.BPO;
using Ufida.T.TUFO.FormReport.UIP;
using System.Web.SessionState;
using Ufida.T.EAP.Utils.FileHelper;
using UFIDA.U8.Portal.HomePage.Portlet;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.ErrorInfo;

public partial class FormReport_ImportFormula : FormReportControlerBase , IRequiresSessionState
{
    protected string Action = string.Empty;




    protected string uploadpath = string.Empty;//导入模版文件在服务器中的相对路径

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

 

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        Action = HttpGetter.GetString("Action");
        templateId = HttpGetter.GetString("id");
        reportName = HttpGetter.GetString("reportName");
 

    }

    protected override void InitForm()
    {
        

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        ToUpload();

    }
    protected string templateId;
    protected string reportName;
    protected bool stepNext;
    private void ToUpload()
    {
        // stepNext is reset first so that each early return below leaves it false.
        stepNext = false;
        // The name is lowercased so the ".txt" check also matches names such as "F.TXT".
        string fileLoadName = UploadTemplate.FileName.ToLower();
        try
        {
            fileLoadName = RequestChecker.GetCleanFileName(fileLoadName);
        }
        catch (Exception)
        {
            // A name that GetCleanFileName rejects by throwing shows a localized wrong-type alert
            // in the top window.
            Response.Write(@"<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA",
                                                       "ClientTip_Common_WrongType") +
                  @"',5);</script>");
            return;
        }
        // Any extension other than .txt returns with no message.
        if (!fileLoadName.EndsWith(".txt"))
        {
            return;
        }

        UploadParam uploadParam = UploadParam.BuildUploadParamWithTimeSpan(fileLoadName, UploadTemplate.FileContent, UploadPosition.OnLayoutUpload);
        var path = TPlusFileHelper.Upload(uploadParam);

        // The path returned by the upload is cleaned again before it is stored.
        path = RequestChecker.GetCleanFileName(path);
        uploadpath = path;
        stepNext = true;

    }

}
