namespace Ufida.T.EAP.AopBase
{
    using System;

    /// <summary>
    /// 按类全名创建服务实例
    /// </summary>
    public class AopService
    {
        /// <summary>
        /// 创建类全名所指的类的实例，找不到该类时返回默认值
        /// </summary>
        public static T GetInstance<T>(string serviceClassFullName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(serviceClassFullName, false);
                if (type != null)
                {
                    return (T)Activator.CreateInstance(type);
                }
            }
            return default(T);
        }
    }
}
