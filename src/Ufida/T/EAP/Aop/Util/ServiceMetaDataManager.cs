namespace Ufida.T.EAP.Aop.Util
{
    using System.Linq;

    /// <summary>
    /// 服务注册中的服务元数据
    /// </summary>
    public class ServiceMetaDataManager
    {
        private static readonly ServiceMetaDataManager current = new ServiceMetaDataManager();

        public static ServiceMetaDataManager Current
        {
            get { return current; }
        }

        /// <summary>
        /// 按实现类名或接口名（全名或短名）找注册的服务，找不到时为null
        /// </summary>
        public ServiceInfo GetService(string serviceName)
        {
            ServicesLoader.getInstance();
            return ServicesLoader.getNormalServices().Values.Cast<ServiceInfo>().FirstOrDefault(info =>
                info.Name == serviceName || info.ClassName == serviceName
                || (info.ClassName != null && info.ClassName.EndsWith("." + serviceName)));
        }
    }
}
