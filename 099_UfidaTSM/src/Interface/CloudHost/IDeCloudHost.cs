using System;

namespace Ufida.T.SM.Interface.CloudHost
{
    /// <summary>
    ///T+专属云客户端下载URL地址
    ///与同公司下的账套绑定
    /// </summary>
    public interface IDeCloudHost
    {
        /// <summary>
        /// 获取T+专属云客户端下载URL地址
        /// </summary>
        /// <returns></returns>
        string GetDeCloudHostUrl();

        /// <summary>
        /// 专属云过期前20天的友好信息
        /// </summary>
        /// <returns></returns>
        string GetDeCloudHostExpireMessage();


        /// <summary>
        /// Returns four strings, in the same order as SaveOrderOrgInfo's parameters: org id, card
        /// number, CD key and activator.
        /// </summary>
        Tuple<string,string,string,string> GetOrderOrgInfo();
        /// <summary>
        /// Stores the order organisation; ClearOrderOrgInfo removes it by card number.
        /// </summary>
        void SaveOrderOrgInfo(string orgId,string cardNo,string cdKey, string activator);

        /// <summary>
        /// Returns the bound IP as a string.
        /// </summary>
        string GetBindingIP();


        /// <summary>
        /// 获取专属云过期的时间 2018-07-18之前此机制不变，之后改为所购年限到期即到期
        /// </summary>
        /// <returns></returns>
        DateTime GetMachineExpireDate();

        /// <summary>
        /// 如果是RDS环境，需要注册tctool服务
        /// </summary>
        void RegisterTcToolIfRds();

        /// <summary>
        ///清除专属云的账号信息
        /// </summary>
        /// <param name="cardNo"></param>
        void ClearOrderOrgInfo(string cardNo);

        /// <summary>
        /// 根据加密狗序列号获取专属云到期信息
        /// </summary>
        /// <param name="dogNo"></param>
        /// <returns>加密狗序列号对应的专属云过期时间</returns>
        String GetDedicatedCloudHostExpire(string dogNo);
    }
}
