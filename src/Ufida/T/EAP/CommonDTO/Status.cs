namespace Ufida.T.EAP.CommonDTO
{
    /// <summary>
    /// The outcome an operation-log entry records (IOperationLogService.AddLog).
    /// </summary>
    public enum Status
    {
        SUCCESS,
        AddState,
        Both,
        success,
        Success,
        Failure,
        UseType,
        hasnt,
        Normal,
        Ok,
        Successed
    }
}
