using System;
using System.Collections.Generic;
using Ufida.T.EAP.Aop.Annotation;
using Ufida.T.EAP.Aop.Imp;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// A service the registry knows: the type whose methods it serves (ClassName), the class
    /// that implements it (Classname, ServiceClassType), where it was loaded from, and its methods.
    /// </summary>
    [Serializable]
    public class ServiceInfo
    {
        private readonly List<ServiceMethod> methods = new List<ServiceMethod>();

        public ServiceInfo(string name, string desc, Type serviceType, string loadFrom)
        {
            Name = name;
            Desc = desc;
            LoadFrom = loadFrom;
            if (serviceType != null)
            {
                ClassName = serviceType.FullName;
            }
        }

        /// <summary>
        /// The name the service is registered under: the implementing class.
        /// </summary>
        public string Name { get; set; }

        public string Desc { get; set; }

        /// <summary>
        /// The full name of the served type (the interface).
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// The full name of the implementing class.
        /// </summary>
        public string Classname
        {
            get { return Name; }
        }

        /// <summary>
        /// The implementing class, found among the loaded assemblies; null when none is loaded.
        /// </summary>
        public Type ServiceClassType
        {
            get { return InstanceFactory.FindType(Name); }
        }

        public string LoadFrom { get; set; }

        public string MethodUid { get; set; }

        public IList<ServiceMethod> Methods
        {
            get { return methods; }
        }

        public void setMethod(ServiceMethod method)
        {
            methods.Add(method);
        }
    }
}
