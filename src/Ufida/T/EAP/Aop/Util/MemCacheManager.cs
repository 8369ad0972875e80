using System.Collections;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Caches of the process by name.
    /// </summary>
    public sealed class MemCacheManager
    {
        private static readonly MemCacheManager instance = new MemCacheManager();
        private readonly Hashtable caches = Hashtable.Synchronized(new Hashtable());

        private MemCacheManager()
        {
        }

        public static MemCacheManager getInstance()
        {
            return instance;
        }

        public object getCache(string name)
        {
            return caches[name];
        }

        public void putCache(string name, object cache)
        {
            caches[name] = cache;
        }
    }
}
