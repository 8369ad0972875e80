/*
 * Serves Excel template files to the browser: clicking OK reads the FileName query parameter, and
 * DownLoad forwards it to ExportToClient only when its extension is .xls or .xlsx.
 */
using AjaxPro;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.Account.ServiceProcess;
using Ufida.T.DI.UIP;
using Ufida.T.Account.UIP;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege.Services;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.DTO.Interface;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.SM.Interface;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Core;
using Ufida.T.DI.ReportEngine.Common;
using Ufida.T.Account.BSP.ApplicationCenter;
public partial class DownLoadTemplate : System.Web.UI.Page
{
    DTS_ConfigVO IDTS_ConfigVO;
    public void Page_Load(object sender, EventArgs e)
    {
       // Registers this page type with AjaxPro so page script can call it.
       Utility.RegisterTypeForAjax(typeof(DownLoadTemplate));
    }
    /// <summary>
    /// 点击确认提交，执行逻辑
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ButtOk_Click(object sender, EventArgs e)
    {
        // URL-decoding lets escaped characters in the name match the path on disk.
        string FileName = Server.UrlDecode(Request.QueryString["FileName"]).ToString();
        DownLoad(FileName);
    }

    /// <summary>
    ///  模板下载
    /// </summary>
    /// <param name="FileName"></param>
    public void DownLoad(string FileName)
    {
        // Lowercasing makes the check case-insensitive, e.g. "Template.XLSX" gives ".xlsx" and
        // passes.
        string ext = System.IO.Path.GetExtension(Server.MapPath(FileName)).ToLowerInvariant();
        if (ext != ".xls" && ext != ".xlsx")
        {
            // Any other extension returns without sending a file.
            return;
        }
        // Passes both the name as given and its mapped physical path.
        ExportToClient.ExportExcelToBrowser(FileName, Server.MapPath(FileName), true);
    }
}
