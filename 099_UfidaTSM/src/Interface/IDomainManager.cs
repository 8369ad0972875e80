using System.Collections.Generic;
using Ufida.T.SM.DTO.Tool;
using Ufida.T.EAP.Exceptions;
using Ufida.T.EAP.XDM.Common.Util;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Properties;
using Ufida.T.EAP.XDM.Common.Resources;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 域名管理
    /// </summary>
    public interface IDomainManager
    {
        /// <summary>
        /// Returns the URL where domains are registered.
        /// </summary>
        string GetRegisterUrl();

        /// <summary>
        /// 获取域名配置
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetDomainInfor();
        /// <summary>
        /// 校验域名
        /// </summary>
        /// <param name="domainDTO">域传输对象</param>
        void CheckDomain(DomainDTO domainDTO);

        /// <summary>
        /// 更改域名配置
        /// </summary>
        /// <param name="domainDTO">域传输对象</param>
        void StartDomain(DomainDTO domainDTO);


        /// <summary>
        /// 停用域名
        /// </summary>
        void StopDomain();

        /// <summary>
        /// 检查域名是否在线
        /// </summary>
        /// <param name="domainDTO">域传输对象</param>
        /// <returns>是否在线</returns>
        bool CheckDomainOnline(DomainDTO domainDTO);

        /// <summary>
        /// Returns the current domain settings as a DTO, for display.
        /// </summary>
        DomainDTO GetDomainStyle();

        /// <summary>
        /// Runs the domain start-up steps. Call CheckDomain first so invalid settings are rejected
        /// before any process starts.
        /// </summary>
        void StartDomainProcess(DomainDTO domainDTO);

        /// <summary>
        /// 手动刷新域名配置
        /// </summary>
        void DomainRefresh();

        /// <summary>
        /// 校验管理员用户名密码
        /// </summary>
        /// <param name="domainDTO">域传输对象</param>
        /// <returns>结果</returns>
        Dictionary<string, string> CheckUser(DomainDTO domainDTO);
    }
}
