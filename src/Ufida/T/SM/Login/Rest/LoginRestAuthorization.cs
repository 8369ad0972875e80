namespace Ufida.T.SM.Login.Rest
{
    using Ufida.T.EAP.Rest;

    /// <summary>
    /// 默认的Rest鉴权，RestAuthorizationFactory按类名创建
    /// </summary>
    public class LoginRestAuthorization : BaseRestAuthorization
    {
    }
}
