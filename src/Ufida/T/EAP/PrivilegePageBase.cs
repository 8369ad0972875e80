using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.Interface;

namespace Ufida.T.EAP
{
    /// <summary>
    /// 权限管理页面基类：用户、角色和授权页面共用的用户服务与角色服务。
    /// </summary>
    public class PrivilegePageBase : BasePage
    {
        /// <summary>
        /// 用户服务
        /// </summary>
        protected IUserService us = (IUserService)ServiceFactory.getService();

        /// <summary>
        /// 角色服务
        /// </summary>
        protected IGroupService gs = (IGroupService)ServiceFactory.getService();
    }
}
