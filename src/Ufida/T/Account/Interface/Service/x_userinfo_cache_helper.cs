namespace Ufida.T.Account.Interface.Service
{
    using Ufida.T.EAP.DataStruct.Context;

    /// <summary>
    /// 缓存中取出的用户
    /// </summary>
    public static class x_userinfo_cache_helper
    {
        /// <summary>
        /// 从缓存取出的用户是已登录的用户
        /// </summary>
        public static void InitializeUserInfo(ref UserInfo userInfo)
        {
            userInfo.IsLogin = true;
        }
    }
}
