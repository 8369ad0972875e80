namespace Ufida.T.EAP.AopBase
{
    using System;
    using System.Linq;
    using Ufida.T.EAP.Aop;

    /// <summary>
    /// 经服务注册取服务
    /// </summary>
    public class ServiceFinder
    {
        /// <summary>
        /// 取接口T的服务
        /// </summary>
        public static T Find<T>()
        {
            return (T)Find(typeof(T));
        }

        /// <summary>
        /// 取接口的服务
        /// </summary>
        public static object Find(Type interfaceType)
        {
            return ServiceFactory.getService(interfaceType);
        }

        /// <summary>
        /// 按全名或短名找接口
        /// </summary>
        public static Type FindType(string interfaceName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(interfaceName, false);
                if (type != null && type.IsInterface)
                {
                    return type;
                }
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                Type type = types.FirstOrDefault(t => t.IsInterface && t.Name == interfaceName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }
}
