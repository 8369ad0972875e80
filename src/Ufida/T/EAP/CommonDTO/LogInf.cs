using System;

namespace Ufida.T.EAP.CommonDTO
{
    /// <summary>
    /// One operation-log entry, as written in a batch (IOperationLogService.AddBatchLog).
    /// </summary>
    [Serializable]
    public class LogInf
    {
    }
}
