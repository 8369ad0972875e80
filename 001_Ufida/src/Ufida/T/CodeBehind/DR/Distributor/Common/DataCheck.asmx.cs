/*
 * Provides AjaxPro endpoints for a data-check grid. GetDynamicValues makes sure a static grid HTML
 * file and script file exist for the MPDataCheck column set, asking the staticize page to build
 * them when missing. It then returns the application path and both file paths. GetData builds a
 * six-row table, stores it in the SCM session under a key made from the user ID, reads it back,
 * clears that key and returns the table.
 */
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
using Ufida.T.BAP.Web.PageStaticize;
using Ufida.T.BAP.Base;

using System.Web;
namespace Ufida.T.CodeBehind.DR.Distributor.Common
{
    [AjaxPro.AjaxNamespace("DataCheck")]
    public class DataCheck
    {
        #region "Ajax的接口"
        public string ColumnSetName;
        [AjaxPro.AjaxMethod]
        public object GetDynamicValues()
        {
            var result = new Dictionary<string, object>();
            var JsFiles = new List<string>();
            result.Add("JsFiles", JsFiles);
            // Requests file info for column set MPDataCheck with PRA_REDataCheck. The IsExists,
            // FileName, FilePath and JsFilePath entries of the result are read below.
            var fileInfo = PageStaticizeHelper.GetGridStaticizeFileInfo("MPDataCheck", "Grid",
              new List<string>() { "PRA_REDataCheck" }, true);

            var url = "~/BAPView/PageStaticize/GridStaticizeByColumnset.aspx?ID=MelverelGrid1&Columnset=MPDataCheck";

            // When no static file exists yet, the generator page is opened with the target name
            // appended, e.g. "...&Columnset=MPDataCheck&StaticizeFileName=<FileName>". The paths
            // are returned whether or not generation ran.
            if (!((bool)fileInfo["IsExists"]))
            {
                url += string.Format("&StaticizeFileName={0}", fileInfo["FileName"]);
                PageStaticizeHelper.OpenUrl(url);
            }

            var file = fileInfo["FilePath"];
            var jsFile = fileInfo["JsFilePath"];
            result.Add("GridHtmlStaticizeFile", file);
            result.Add("GridJsStaticizeFile", jsFile);

            // Ensures the path ends in exactly one slash: "/" stays "/", while a virtual directory
            // "/T" becomes "/T/".
            var appPath = HttpContext.Current.Request.ApplicationPath != "/"
                ? (HttpContext.Current.Request.ApplicationPath + "/")
                : "/";
            return new { appPath, file, jsFile };
        }
        [AjaxPro.AjaxMethod]
        public DataTable GetData()
        {
            UFTable TBL = new UFTable();

            TBL.DataTable = new DataTable();
            TBL.DataTable.Columns.Add("RowNo");
            TBL.DataTable.Columns.Add("ErrorMessage");
            // i runs from 0 through 5 inclusive, giving six rows: RowNo 0 with ErrorMessage
            // "rowno0" up to RowNo 5 with "rowno5".
            for (int i = 0; i <= 5; i++)
            {
                var dr = TBL.DataTable.NewRow();
                dr[0] = i;
                dr[1] = "rowno" + i;
                TBL.DataTable.Rows.Add(dr);
            }

            SCMSession.SetSession("DI_Common_DataCheck" + BusinessContext.Current.UserInfo.UserID, TBL);
            // Marks the response as not cacheable so each call reaches the server.
            HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            var obj = SCMSession.GetSession("DI_Common_DataCheck" + BusinessContext.Current.UserInfo.UserID);
            if (obj == null)
                return null;
           
          
            
                // Clears the per-user key after reading, so the table does not stay in session
                // after this call.
                SCMSession.SetSession("DI_Common_DataCheck" + BusinessContext.Current.UserInfo.UserID, null);
            return TBL.DataTable;
        }
        #endregion
    }
}
