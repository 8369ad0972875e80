using Ufida.T.EAP.AppStore.DTO;

namespace Ufida.T.EAP.AppStore.Interface
{
    /// <summary>
    /// 应用商店服务
    /// </summary>
    public interface IAppStoreService
    {
        /// <summary>
        /// 客户端云平台登陆参数 (系统管理员)
        /// </summary>
        AppStoreSDKParam GetSDKParamAdmin();

        /// <summary>
        /// 客户端云平台登陆参数
        /// </summary>
        AppStoreSDKParam GetSDKParam();

        /// <summary>
        /// 恢复账套后的处理（数据源）
        /// </summary>
        void AfterRecoveryAccount(string dataSource);
    }
}
