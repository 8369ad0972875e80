using Ufida.T.EAP.DataStruct.Context;
using System.Data;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.PubDocWF.Intelligent.DTO;
using Ufida.T.SCM.SPM.Base;
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SCM.PubDocWF.SearchBasic.DTO;
using Ufida.T.SCM.PubDocWF.ReportBasic.DTO;
using Ufida.T.Busi.PubDocWF.Service.Search;
using Ufida.T.Busi.PubDocWF.Service.Report;
using Ufida.T.SCM.PubDocWF.GatherSearch.DTO;
using Ufida.T.SCM.PubDocWF.FilterBasic.DTO;
using AjaxPro;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.PageStaticize;
using System.Web;

namespace Ufida.T.CodeBehind.MP.Common
{
    /// <summary>
    /// Exposed to the browser through AjaxPro under the script name DataCheck.
    /// </summary>
    [AjaxPro.AjaxNamespace("DataCheck")]
    public class DataCheck
    {
        public DataCheck()
        {
        }

        #region "Ajax的接口"
        [AjaxPro.AjaxMethod]
        public object GetDynamicValues()
        {
            // appPath always ends with a slash, e.g. "/T" becomes "/T/", while a root application
            // stays "/".
            var appPath = HttpContext.Current.Request.ApplicationPath != "/"
                ? (HttpContext.Current.Request.ApplicationPath + "/")
                : "/";
            var fileInfo = PageStaticizeHelper.GetGridStaticizeFileInfo("MPDataCheck", "Grid",
                new List<string>() { "PRA_MPDataCheck" });
            var url = "~/BAPView/PageStaticize/GridStaticizeByColumnset.aspx?ID=MelverelGrid1&Columnset=MPDataCheck";
            // If the static grid file does not exist yet, the column-set page is opened with the
            // target file name so the file gets generated before its paths are returned.
            if (!((bool) fileInfo["IsExists"]))
            {
                url += string.Format("&StaticizeFileName={0}", fileInfo["FileName"]);
                PageStaticizeHelper.OpenUrl(url);
            }
            var file = fileInfo["FilePath"];
            var jsFile = fileInfo["JsFilePath"];
            return new {appPath, file, jsFile};
        }
        [AjaxPro.AjaxMethod]
        public DataTable GetData()
        {
            HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // Results are keyed by user id, so one user's check results never reach another user.
            var obj = SCMSession.GetSession("MP_Common_DataCheck" + BusinessContext.Current.UserInfo.UserID);
            if (obj == null)
                return null;

            UFTable TBL = obj as UFTable;
            // Clearing the key after reading makes the table a one-shot value; a second call
            // returns null.
            SCMSession.SetSession("MP_Common_DataCheck" + BusinessContext.Current.UserInfo.UserID, null);
            return TBL.DataTable;
        }
        #endregion
    }
}
