using System;
using System.Linq;
using System.Reflection;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// The rest of ServiceMethod: the method a service serves, its uid and its REST description.
    /// </summary>
    public sealed partial class ServiceMethod
    {
        public ServiceMethod(MethodInfo method)
        {
            Method = method;
            Name = method.Name;
            IsInherit = true;
            ExceptionTypes = null;
        }

        public MethodInfo Method { get; private set; }

        /// <summary>
        /// The declaring type, name and parameter types of the method, e.g. "A.IFoo.Get(System.String)".
        /// </summary>
        public string UidString
        {
            get
            {
                return Method.DeclaringType.FullName + "." + Method.Name + "("
                    + string.Join(",", Method.GetParameters().Select(p => p.ParameterType.FullName)) + ")";
            }
        }

        /// <summary>
        /// The path a REST call names the method by: its resource path, else "Type/Method".
        /// </summary>
        public string RequestUrl
        {
            get { return ResourcePath ?? (Method.DeclaringType.Name + "/" + Method.Name); }
        }

        public bool IsInherit { get; set; }

        public Type[] ExceptionTypes { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public string Example { get; set; }

        public string RequestMethod { get; set; }

        public string RequestMethodDesc { get; set; }

        public string RequestParam { get; set; }

        public string RequestParamType { get; set; }

        public string RequestForm { get; set; }

        public string ResponseParam { get; set; }

        public string ResponseParamDesc { get; set; }

        public string ResponseParamType { get; set; }

        public string ResponseSuccess { get; set; }

        public string ResponseSuccessDesc { get; set; }

        public string ResourcePath { get; set; }

        public bool AllowRead { get; set; }

        public bool AllowEdit { get; set; }

        public bool IsUserPopedom { get; set; }
    }
}
