using System;
using System.Reflection;
using Ufida.T.EAP.Aop.Annotation;

namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// A .NET type loaded by its (full or assembly-qualified) name from the loaded assemblies.
    /// </summary>
    public class TypeDotNET : TypeDelegator, IType
    {
        /// <summary>
        /// Throws TypeLoadException when no loaded assembly has the type.
        /// </summary>
        public TypeDotNET(string className)
            : base(Load(className))
        {
        }

        private static Type Load(string className)
        {
            Type type = InstanceFactory.FindType(className);
            if (type == null)
            {
                throw new TypeLoadException("Type not found: " + className);
            }
            return type;
        }

        public Type GetLoadType()
        {
            return this;
        }

        /// <summary>
        /// The type's full name, which identifies it among the loaded services.
        /// </summary>
        public string GetTypeUID()
        {
            return typeImpl.FullName;
        }
    }
}
