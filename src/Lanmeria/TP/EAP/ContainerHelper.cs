using System;
using System.Collections.Concurrent;

namespace Lanmeria.TP.EAP
{
    /// <summary>
    /// The components of the dictionary container: one instance of each component type, made on
    /// first use.
    /// </summary>
    public static class ContainerHelper
    {
        private static readonly ConcurrentDictionary<Type, object> components = new ConcurrentDictionary<Type, object>();

        public static T GetDictContainerComponent<T>() where T : new()
        {
            return (T)components.GetOrAdd(typeof(T), type => new T());
        }
    }
}
