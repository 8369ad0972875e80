namespace Ufida.T.EAP.CloudAuthentication.Interface
{
    /// <summary>
    /// 云（SaaS）授权服务
    /// </summary>
    public interface ISaasAuthentication
    {
        /// <summary>
        /// 租户（帐套）授权的最大用户数
        /// </summary>
        int GetUsers(string tenantID);
    }
}
