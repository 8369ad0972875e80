/*
 * Resolves the default IRestAuthorization by asking AopService for a fixed full class name. A
 * static lock makes concurrent callers obtain instances one at a time.
 */
using Ufida.T.EAP.AopBase;

namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// RestAuthorization工厂类
    /// 通过反射的方式，加载RestAuthorization的子类。
    /// </summary>
    public class RestAuthorizationFactory
    {
        private static object _obj = new object();
        /// <summary>
        /// 获取默认服务类
        /// </summary>
        /// <returns></returns>
        public static IRestAuthorization GetDefaultRestAuthorization()
        {
            lock (_obj)
            {
                string serviceClassFullName = "Ufida.T.SM.Login.Rest.LoginRestAuthorization";
                return AopService.GetInstance<Ufida.T.EAP.Rest.IRestAuthorization>(serviceClassFullName);
            }
        }
    }
}
