using System;
using System.Collections.Generic;
using System.Linq;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// The DTO classes of the loaded assemblies by their class name.
    /// </summary>
    public static class DTOPool
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        /// <summary>
        /// The DTO class of the name (short or full), or null when no loaded assembly has one.
        /// </summary>
        public static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            lock (types)
            {
                Type type;
                if (!types.TryGetValue(name, out type))
                {
                    type = AppDomain.CurrentDomain.GetAssemblies()
                        .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                        .FirstOrDefault(t => typeof(DTO).IsAssignableFrom(t) && !t.IsAbstract && (t.Name == name || t.FullName == name));
                    if (type != null)
                    {
                        types[name] = type;
                    }
                }
                return type;
            }
        }

        /// <summary>
        /// A new DTO of the named class; throws when there is no such class.
        /// </summary>
        public static DTO getDTOByName(string name)
        {
            Type type = FindType(name);
            if (type == null)
            {
                throw new ArgumentException("No DTO class is named " + name + ".");
            }
            return (DTO)Activator.CreateInstance(type);
        }
    }
}
