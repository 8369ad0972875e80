/// <summary>
/// 导出日志 (~/SM/DTS/ExportOperateLog.aspx?sid=…): the dialog that the system export (075's page)
/// opens after an export: the logs it caches under "exportData_" and the export's sid
/// (OperateLogs: each voucher's title and counts) and the link to the export's zip
/// (ExportFileName, in ~/Templates).
/// </summary>
public class ExportOperateLog : ImportOperateLog
{
    protected override string CacheNameKey
    {
        get { return "exportData_" + Request.QueryString["sid"]; }
    }

    protected override string FileNameKey
    {
        get { return "ExportFileName"; }
    }
}
