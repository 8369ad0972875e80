namespace Ufida.T.EAP.Net.Resource
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Reflection;
    using Newtonsoft.Json;
    using Ufida.T.EAP.AopBase;

    /// <summary>
    /// 资源调度：按接口名找到服务（经服务注册），以参数名传参调用其方法
    /// </summary>
    public class ResourceDispatcher
    {
        private readonly string resourceName;

        private readonly string serviceName;

        /// <param name="resourceName">接口名，全名或短名</param>
        /// <param name="serviceName">服务名</param>
        public ResourceDispatcher(string resourceName, string serviceName)
        {
            this.resourceName = resourceName;
            this.serviceName = serviceName;
        }

        /// <summary>
        /// 调用方法，参数按参数名从parameters中取，文本值转换为参数类型
        /// </summary>
        public object Invoke(string methodName, Hashtable parameters)
        {
            Type interfaceType = ServiceFinder.FindType(this.resourceName);
            if (interfaceType == null)
            {
                throw new MissingMemberException(this.resourceName, this.serviceName);
            }
            MethodInfo method = interfaceType.GetMethods()
                .Where(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(m => m.GetParameters().Count(p => parameters.ContainsKey(p.Name)))
                .FirstOrDefault();
            if (method == null)
            {
                throw new MissingMethodException(interfaceType.FullName, methodName);
            }
            object[] args = method.GetParameters().Select(p => ToArgument(parameters[p.Name], p.ParameterType)).ToArray();
            try
            {
                return method.Invoke(ServiceFinder.Find(interfaceType), args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static object ToArgument(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value) || !(value is string))
            {
                return value;
            }
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;
            if (valueType.IsEnum)
            {
                return Enum.Parse(valueType, (string)value, true);
            }
            if (typeof(IConvertible).IsAssignableFrom(valueType))
            {
                return Convert.ChangeType(value, valueType);
            }
            return JsonConvert.DeserializeObject((string)value, type);
        }
    }
}
