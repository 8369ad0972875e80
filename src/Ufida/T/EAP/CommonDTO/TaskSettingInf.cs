using System;

namespace Ufida.T.EAP.CommonDTO
{
    /// <summary>
    /// The lock-time setting of the scheduled tasks (ITaskService.UpdateLockTimeSetting).
    /// </summary>
    [Serializable]
    public class TaskSettingInf
    {
    }
}
