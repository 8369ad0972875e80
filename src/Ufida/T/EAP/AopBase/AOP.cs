namespace Ufida.T.EAP.AopBase
{
    /// <summary>
    /// 取接口的实现服务
    /// </summary>
    public static class AOP
    {
        /// <summary>
        /// The service that implements interface T, through the service registry.
        /// </summary>
        public static T GetImplementedInterface<T>()
        {
            return ServiceFinder.Find<T>();
        }
    }
}
