/*
 * Maps a parsed REST call to the interface method to invoke and the class that implements it.
 * Locate first checks three fixed cases: a GET_URL_ method gets an empty ServiceReflectionInfo,
 * and token and postaccountid map to TokenService with fixed interface methods. Any other method
 * is resolved by loading the interface types named in ServiceInterface, finding a public instance
 * method by name and parameter-name pattern, and reading the implementing class name from the
 * service metadata. A missing interface type, method or metadata entry raises an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Reflection;

using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Orm;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Net;
using Ufida.T.EAP.Net.Resource;
using Ufida.T.SM.Login.Interface;
using Account.Core.AccountManager;
using System.Text.RegularExpressions;
using Ufida.T.EAP.DataStruct;

namespace Ufida.T.EAP.Rest
{
    public class RestServiceLocatorV1 : IRestServiceLocator 
    {
        private static readonly ILog log = LogFactory.Instance.GetLog(typeof(RestServiceLocatorV1).Name);

        private RestContext _context = null;

        public RestContext Context
        {
            get
            {
                return _context;
            }
            set
            {
                _context = value;
            }
        }

        public RestServiceLocatorV1(RestContext context)
        {
            this.Context = context;
        }

        public ServiceReflectionInfo Locate()
        {
            string method = this.Context.Method;
            // Case-insensitive prefix test. For example, "get_url_list" matches and returns null
            // for both the method and the class type.
            bool matchWebService = (method.StartsWith("GET_URL_", StringComparison.OrdinalIgnoreCase));
            if (matchWebService)
            {
                ServiceReflectionInfo srInfoWeb = new ServiceReflectionInfo();
                srInfoWeb.MethodInfo = null;
                srInfoWeb.ServiceClassType = null;
                return srInfoWeb;
            }
            // Whole-name comparisons ignoring case: "Token" matches, "Token2" does not.
            bool isLogin = ("token" == method.ToLower());
            bool isGetAccountId = ("postaccountid" == method.ToLower());
            ServiceReflectionInfo srInfo = null;
            if (isLogin)
            {
                srInfo = new ServiceReflectionInfo();
                srInfo.MethodInfo = typeof(ITokenModifier).GetMethod("Token", new Type[] { typeof(string) });
                srInfo.ServiceClassType = typeof(T.SM.Login.UIP.TokenService);
            }
            else if (isGetAccountId)
            {
                srInfo = new ServiceReflectionInfo();
                srInfo.MethodInfo = typeof(ITokenAccountModifier).GetMethod("PostAccountId", new Type[] { typeof(string), typeof(string), typeof(string) });
                srInfo.ServiceClassType = typeof(T.SM.Login.UIP.TokenService);
            }
            else
            {
                // The interface lookup runs before the metadata check, so an unknown interface
                // throws even when the service is also missing from the metadata.
                var type = this.LocateInterface();

                srInfo = new ServiceReflectionInfo();
                // type is a Type[], so this call binds to the private multi-interface overload.
                srInfo.MethodInfo = this.LocateMethod(type);

                ServiceInfo srvInfo = ServiceMetaDataManager.Current.GetService(this.Context.Service);

                // For a null metadata entry CheckServiceClassType throws, so a missing entry never
                // reaches the return. When the entry exists, Type.GetType returns null for an
                // unresolvable class name, and that null is returned as the class type.
                if (srvInfo == null) {
                    this.CheckServiceClassType(srvInfo);
                } else {
                    srInfo.ServiceClassType = Type.GetType(srvInfo.Classname);
                }
            }
            return srInfo;
        }

        /// <summary>
        /// The value is split on commas and each piece is passed to Type.GetType. Each name
        /// therefore has to resolve without an assembly part. The first unresolved name throws, and
        /// an empty value throws as well.
        /// </summary>
        public Type[] LocateInterface()
        {
            List<Type> iTypeItems = new List<Type>();
            string fullInterfaceName = this.Context.ServiceInterface;
            if (!string.IsNullOrEmpty(fullInterfaceName))
            {
                string[] items = fullInterfaceName.Split(new char[] { ',' });
                foreach (var item in items)
                {
                    Type t = Type.GetType(item);
                    if (t == null)
                    {
                        throw new Exception("找不到指定的类型:" + item);
                    }
                    iTypeItems.Add(t);
                }
            }
            else
            {
                throw new Exception("接口全名字为空。");
            }

            return iTypeItems.ToArray();
        }

        private void CheckServiceClassType(ServiceInfo srvInfo)
        {
            if (srvInfo == null)
            {
                String info = "Aop service:" + this.Context.Service + " not exist in service meta data!!";
                log.Error(info);
                throw new Exception(info);
            }
        }

        /// <summary>
        ///  定位接口中指定的方法
        /// </summary>
        public MethodInfo LocateMethod(Type interfaceType)
        {
            return LocateMethod(new Type[] { interfaceType });
        }

        /// <summary>
        /// 定位多个接口中指定的方法
        /// </summary>
        private MethodInfo LocateMethod(Type[] interfaceTypes)
        {
            // The name searched for is the text before '(' in InterfaceMethod, or the whole value
            // if there is none; "Save(dto)" searches for Save. Interfaces are searched in order,
            // and the first public instance method whose name matches ignoring case and whose
            // parameter names pass MatchMethodParas is returned. GetMethods on an interface type
            // does not return methods declared on its base interfaces. No match throws
            // NotSupportedException.
            MethodInfo retValue = null;
            string methodSignature = this.Context.InterfaceMethod;
            string name = methodSignature;
            int paras_start_index = methodSignature.IndexOf("(");
            if (paras_start_index != -1) {
                name = methodSignature.Substring(0, paras_start_index);
            }

            MethodInfo[] methodInfoItems = null;

            foreach (var type in interfaceTypes) {
                methodInfoItems = type.GetMethods(BindingFlags.Public | BindingFlags.Instance);

                if (methodInfoItems != null) {
                    foreach (MethodInfo info in methodInfoItems) {
                        if (info.Name.ToLower() == name.ToLower()) {
                            bool matchMethodParas = MatchMethodParas(info.GetParameters());
                            if (matchMethodParas) {
                                retValue = info;
                                return retValue;
                            }
                        }
                    }
                }
            };

            if (retValue == null) {
                throw new NotSupportedException(methodSignature + " 接口定义不存在！");
            }

            return retValue;
        }

        /// <summary>
        /// 请求URI参数与接口方法参数匹配不匹配
        /// </summary>
        private bool MatchMethodParas(ParameterInfo[] paras)
        {
            // The comma-joined parameter names must be an optional name ending in boId, followed
            // by one name ending in methodParameter, compared case-sensitively. For example,
            // "aboId,xmethodParameter" matches, but "methodParameter" alone fails because \w+
            // needs at least one character before it. A method with no parameters always matches.
            if (paras.Length > 0) {
                Logger.Debug(paras.ConcatString(",", item => item.Name));
                Regex r = new Regex(@"^(\w+boId\s*?,\s*?)?\w+methodParameter$");
                return r.IsMatch(paras.ConcatString(",", item => item.Name));
            }
            return paras.Length == 0;
        }

    }
}
