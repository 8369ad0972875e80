using System;

namespace Ufida.T.SM.DTO.RunManage.LogManage
{
    /// <summary>
    /// An operation-log entry as a page of the log lists it.
    /// </summary>
    [Serializable]
    public class OperationLogDTO
    {
    }
}
