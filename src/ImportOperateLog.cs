using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.UIP.Base;

/// <summary>
/// 导入日志 (~/SM/DTS/ImportOperateLog.aspx): the dialog that the imports (039's control, 076's
/// page) open after an import: the logs they cache under "importlogs" (OperateLogs: each
/// voucher's title and counts) and the link to the fail-log file (FileName, in ~/Templates).
/// </summary>
public class ImportOperateLog : BasePage
{
    protected Repeater LogList;
    protected HyperLink FailLogLink;

    /// <summary>
    /// The cache key the logs and the file's name are kept under, and the file name's key.
    /// </summary>
    protected virtual string CacheNameKey
    {
        get { return "importlogs"; }
    }

    protected virtual string FileNameKey
    {
        get { return "FileName"; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        LogList.DataSource = GetCache(CacheNameKey, "OperateLogs", false) as List<OperateLogs>;
        LogList.DataBind();
        // 039 caches the name from its path's separator on ("\ticks_name.xlsx"), 076 the name alone.
        string fileName = GetCache(CacheNameKey, FileNameKey, false) as string;
        FailLogLink.Visible = !string.IsNullOrEmpty(fileName);
        if (FailLogLink.Visible)
        {
            FailLogLink.NavigateUrl = "~/Templates/" + HttpUtility.UrlPathEncode(fileName.TrimStart('\\', '/'));
        }
    }

    /// <summary>
    /// The rows that failed: the log's entries, or its count where it lists none (print templates).
    /// </summary>
    protected int FailCount(OperateLogs log)
    {
        return Math.Max(log.FailCount, log.Count);
    }
}
