using System.Collections.Generic;

namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 权限缓存服务：SaaS 模式下授权变更后同步 RDS 缓存。
    /// </summary>
    public interface IPrivilegeCacheService
    {
        /// <summary>
        /// 同步全部用户的权限缓存
        /// </summary>
        void SynCache();

        /// <summary>
        /// 清除数据源的权限缓存
        /// </summary>
        void ClearPrivilegeCache(string dsName);

        /// <summary>
        /// 同步所列用户的权限缓存
        /// </summary>
        void SynCache(List<string> userIds);

        /// <summary>
        /// 清除权限缓存
        /// </summary>
        void ClearPrivilegeCache();
    }
}
