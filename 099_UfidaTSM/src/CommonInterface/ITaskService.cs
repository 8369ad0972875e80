using Ufida.T.EAP.CommonDTO;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.CommonInterface
{
    /// <summary>
    /// 定时任务计划
    /// </summary>
    public interface ITaskService
    {
        /// <summary>
        /// 获取数据库中在线的数量
        /// </summary>
        /// <returns></returns>
        int GetOnlinUsers();

        /// <summary>
        /// 获取数据库中在线的任务数
        /// </summary>
        /// <returns></returns>
        int GetOnLineTasks();

        /// <summary>
        /// 详细修改
        /// </summary>
        /// <returns></returns>
        bool IsExprised(string publishDate);

        /// <summary>
        /// 获取锁的设置信息
        /// </summary>
        string GetLockTimeSetting();

        /// <summary>
        /// 修改锁的设置信息
        /// </summary>
        /// <returns></returns>
        bool UpdateLockTimeSetting(TaskSettingInf taskSettingInf, string cacc_num);
    }
}
