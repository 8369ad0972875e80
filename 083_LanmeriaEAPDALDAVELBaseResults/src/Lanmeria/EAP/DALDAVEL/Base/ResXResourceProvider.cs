/*
 * Creates ResourceManager instances with case-insensitive lookups for local and global resources.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace Lanmeria.EAP.DALDAVEL.Base
{
    public class ResXResourceProvider
    {
        private static Assembly _assembly;

        public static ResourceManager CreateLocalResourceManager(Type t)
        {
            Assembly a = t.Assembly;
            // The base name comes from the type, so type Bar in namespace Foo gives
            // "Foo.App_LocalResources.Bar", read from the type's own assembly.
            return new ResourceManager(t.Namespace + ".App_LocalResources." + t.Name, a) { IgnoreCase = true };
        }

        public static System.Resources.ResourceManager CreateGlobalResourceManager(string classKey)
        {
            var a = GetAssembly();
            // A class key "Common" gives base name "Resources.Common".
            return new System.Resources.ResourceManager("Resources." + classKey, a) { IgnoreCase = true };
        }

        /// <summary>
        /// The assembly is cached in a static field after the first call, and LazyInitializer
        /// publishes a single value when threads race.
        /// </summary>
        private static Assembly GetAssembly()
        {
            // The global resources are embedded in this assembly, as Resources.<class key>.
            return LazyInitializer.EnsureInitialized(ref _assembly, () => typeof(ResXResourceProvider).Assembly);
        }
    }
}
