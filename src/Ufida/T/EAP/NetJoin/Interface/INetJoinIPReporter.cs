namespace Ufida.T.EAP.NetJoin.Interface
{
    /// <summary>
    /// 网络连接服务
    /// </summary>
    public interface INetJoinIPReporter
    {
        /// <summary>
        /// 网络状态检测: 是否连得上外网
        /// </summary>
        bool CheckNetWork();

        /// <summary>
        /// 向接入服务登记企业（云企业 id），并上报本机地址
        /// </summary>
        void SendEnterpriseInfo(string orgId);

        void IPReporting();
    }
}
