namespace Ufida.T.SM.Login.Interface
{
    /// <summary>
    /// 登录计划任务服务 (ScheduleLoginService, a SchedulingUnit)
    /// </summary>
    public interface IScheduleLoginService
    {
    }
}
