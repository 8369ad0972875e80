/*
 * Builds a zip with the inherited CreateZipFile and then sends the template checkenvclient.zip to
 * the browser as an attachment. The form is added in Page_PreLoad. The build is tried in Page_Load
 * and again at pre-render if it has not yet succeeded, and DownLoad runs only after a successful
 * build.
 */
using AjaxPro;
using Lanmeria.EAP.DALDAVEL.Base;
using Lanmeria.EAP.DALDAVEL.Base.Contexts;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using Ufida.T.SM.UIP.SysManage;
using System;


namespace Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage
{
    public class ClientTool : ClientToolControler
    {

        readonly HtmlForm form1 = new HtmlForm
        {
            ID = "form1"
        };

        protected override void Page_PreLoad()
        {
            this.AddControls(form1);
        }

        protected override void Page_LoadComplete(PageLoadContext context)
        {
            base.Page_LoadComplete(context);
        }

        /// <summary>
        /// This field is static, so it is shared by every request in the application domain: once
        /// any Page_Load has built the zip, later pre-renders go straight to the download.
        /// </summary>
        private static bool hasCreate;
        protected void Page_Load(object sender, EventArgs e)
        {
            string fileName = string.Empty;
            if (CreateZipFile(ref fileName))
            {
                hasCreate = true;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Pre-render runs after Page_Load. When the flag is unset, the build is tried a second
            // time here, and the download happens only if that attempt returns true.
            if (hasCreate)
            {
                DownLoad();
                return;
            }
            string fileName = string.Empty;
            if (CreateZipFile(ref fileName))
            {
                DownLoad();
            }
        }

        void DownLoad()
        {
            // Any buffered output is cleared and the response is marked as a zip attachment before
            // the browser is sent to the template file.
            Response.Clear();
            Response.Charset = "gb2312";
            Response.AddHeader("Content-Disposition", "attachment; filename=checkenvclient.zip");
            Response.ContentType = "application/zip";
            Response.Redirect("~/Templates/checkenvclient.zip");
            Response.Redirect("<script language=\"javascript\">window.close();</script>;");
            Response.End();
        }
    }
}
