using Ufida.T.SM.DTO;
using System.Collections.Generic;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.AccountUpdate;
using static Ufida.T.EAP.DataStruct.Context.TPDeployment;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Runtime information and cache control for the running system.
    /// </summary>
    public interface ISystemRunTime
    {
        /// <summary>
        /// 获取在线用户数
        /// </summary>
        /// <returns></returns>
        int GetOnlinUsers();

        /// <summary>
        /// 获取在线任务
        /// </summary>
        /// <returns></returns>
        int GetOnLineTasks();

        /// <summary>
        /// 说明：传入一个日期与当前日期对比、是否大于过期时间
        /// </summary>
        /// <param name="publishDate"></param>
        /// <returns></returns>
        bool IsExprised(string publishDate);

        /// <summary>
        /// 清空所有异常任务
        /// 主控台清空
        /// </summary>
        /// <returns></returns>
        bool ClearAllExceptionTasks();

        /// <summary>
        /// 根据TPLUS的版本获取当前安装的最高版本补丁信息
        /// </summary>
        /// <returns></returns>
        TAPPInfo GetLatestPatchInfo();

        /// <summary>
        /// 临时记录账通系统的URL到注册表,供在线客服系统使用
        /// </summary>
        /// <param name="url"></param>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <param name="read"></param>
        /// <returns></returns>
        Dictionary<string, string> RecordAccUrl(string url, string host, string port, bool read);

        /// <summary>
        /// 获取硬盘信息
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetHostInfo();

        /// <summary>
        /// Starts the upgrade service process; there is no return value to tell whether it was
        /// already running.
        /// </summary>
        void StartUpgradeServiceProcess();

        /// <summary>
        /// 清理指定账套的缓存（包含session，静态数据，权限数据）
        /// </summary>
        /// <param name="dsName">账套DsName</param>
        void ClearCache(string dsName);

        /// <summary>
        /// 清理指定账套的分布式缓存（包含session，静态数据，权限数据）
        /// </summary>
        /// <param name="dsName">账套DsName</param>
        void ClearDistributeSystemCache(string dsName);

        /// <summary>
        /// 清理指定账套的本地缓存（包含session，静态数据，权限数据）
        /// </summary>
        /// <param name="dsName">账套DsName</param>
        void ClearLocalServerCache(string dsName);

        /// <summary>
        /// The deployment type enum comes from TPDeployment through the static using.
        /// </summary>
        DeploymentType GetDeploymentType();
        /// <summary>
        /// Returns the customer key as a string.
        /// </summary>
        string GetCustomerKey();

        /// <summary>
        /// 部署在服务器(或者专属云主机)上的产品进去主控台，获取web服务器的端口
        /// </summary>
        /// <returns>web服务器的端口</returns>
        string GetWebServerPort();
        /// <summary>
        /// Returns the machine id as a string.
        /// </summary>
        string GetMachineId();
        /// <summary>
        /// Resets the enterprise id using the additional info carried with a backup file.
        /// </summary>
        void ResetEnterpriseId(BackupFileAdditionalInfo accountInfo);
    }
}
