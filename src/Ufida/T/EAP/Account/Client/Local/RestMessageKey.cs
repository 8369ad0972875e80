namespace Ufida.T.EAP.Account.Client.Local
{
    /// <summary>
    /// Rest调用被拒绝的原因
    /// </summary>
    public enum RestMessageKey
    {
        /// <summary>
        /// 拒绝访问
        /// </summary>
        RestAccessDenied,

        /// <summary>
        /// 会话已过期
        /// </summary>
        SessionExpired
    }
}
