using System;
using System.Linq;
using System.Reflection;

namespace Ufida.T.EAP.Aop.Annotation
{
    /// <summary>
    /// On a service method: the class whose instance serves it. Its static members make the
    /// instances of service classes, found by full name among the loaded assemblies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class InstanceFactory : Attribute
    {
        public InstanceFactory(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// A new instance of the class a Config attribute names.
        /// </summary>
        public static object GetInstanceByMode(Config config)
        {
            return GetInstanceByClass(config.ClassName);
        }

        /// <summary>
        /// A new instance of the named class, or the one instance the class keeps itself (its
        /// static Instance of its own type); throws TypeLoadException when no loaded assembly
        /// has it.
        /// </summary>
        public static object GetInstanceByClass(string className)
        {
            Type type = FindType(className);
            if (type == null)
            {
                throw new TypeLoadException("Service class not found: " + className);
            }
            PropertyInfo instance = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static);
            if (instance != null && instance.PropertyType == type)
            {
                return instance.GetValue(null, null);
            }
            return Activator.CreateInstance(type, true);
        }

        /// <summary>
        /// The type of the (assembly-qualified or full) name, or null.
        /// </summary>
        public static Type FindType(string className)
        {
            if (string.IsNullOrEmpty(className))
            {
                return null;
            }
            Type type = Type.GetType(className, false);
            if (type != null)
            {
                return type;
            }
            return AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(className, false))
                .FirstOrDefault(t => t != null);
        }
    }
}
