namespace Ufida.T.SM.Login.Interface
{
    using Ufida.T.EAP.Aop;

    /// <summary>
    /// 取登录服务
    /// </summary>
    public class LoginServiceFactory
    {
        public static ILogin GetService()
        {
            return (ILogin)ServiceFactory.getService(typeof(ILogin));
        }
    }
}
