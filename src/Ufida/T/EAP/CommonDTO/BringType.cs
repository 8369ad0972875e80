namespace Ufida.T.EAP.CommonDTO
{
    /// <summary>
    /// The kind of operation an operation-log entry records (IOperationLogService.AddLog).
    /// </summary>
    public enum BringType
    {
        PLATFORM,
        ToOperate,
        Both,
        CopyBook,
        Preview,
        BankType,
        None,
        hasnt,
        N,
        NoneError,
        Download,
        Lanuch,
        Forward,
        DTS,
        Import
    }
}
