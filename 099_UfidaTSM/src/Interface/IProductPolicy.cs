using System.Collections.Generic;
using System.Web;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Privilege;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.DTO.AccountInfo;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Version rules for upgrade, restore and account set creation.
    /// </summary>
    public interface IProductPolicy
    {
        /// <summary>
        /// 判断版本是否允许升级
        /// </summary>
        /// <param name="low">新的版本类型</param>
        /// <param name="currentVersionType">产品的现在版本类型</param>
        /// <returns></returns>
        bool CanUpgrade(VersionTypeEnum low, VersionTypeEnum currentVersionType);

        /// <summary>
        /// 判断版本是否允许升级
        /// </summary>
        /// <param name="upgradeContext">升级上下文</param>
        /// <returns></returns>
        List<BusinessException> CanUpgrade(UpgradeContext upgradeContext);

        /// <summary>
        /// 判断当前账套版本类型是否允许恢复
        /// </summary>
        /// <param name="accountVersion">账套的当前版本类型</param>
        /// <param name="currentVersionType">产品的当前版本类型</param>
        /// <returns></returns>
        bool CanRestore(VersionTypeEnum accountVersion, VersionTypeEnum currentVersionType);

        /// <summary>
        /// 创建账套
        /// </summary>
        /// <param name="createAccountContext"></param>
        /// <returns></returns>
        List<BusinessException> CanCreateAccount(AccountContext createAccountContext);
    }
}
