using System.Collections;
using System.Runtime.Remoting.Messaging;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The pools of the current call: kept in the logical call context, or in the AOP cache of a
    /// handler's session.
    /// </summary>
    public sealed class SessionCacheManager
    {
        /// <summary>
        /// The AOP caches of one handler.
        /// </summary>
        public sealed class HandlerContext
        {
            private readonly AOPManifoldCache cache = new AOPManifoldCache();

            public AOPManifoldCache getLocalSessionAOPManifoldCache()
            {
                return cache;
            }
        }

        /// <summary>
        /// Pools by name.
        /// </summary>
        public sealed class AOPManifoldCache
        {
            private readonly Hashtable caches = Hashtable.Synchronized(new Hashtable());

            public Hashtable getCache(AopManifoldSubit key)
            {
                return (Hashtable)caches[key];
            }

            public void putCache(AopManifoldSubit key, Hashtable value)
            {
                caches[key] = value;
            }

            public void removeCache(AopManifoldSubit key)
            {
                caches.Remove(key);
            }
        }

        private static readonly Hashtable handlers = Hashtable.Synchronized(new Hashtable());

        private SessionCacheManager()
        {
        }

        /// <summary>
        /// The pool of the current call under the key, or null.
        /// </summary>
        public static Hashtable getHtContext(ContextCacheKeys key)
        {
            return (Hashtable)CallContext.LogicalGetData(typeof(SessionCacheManager).FullName + "." + key);
        }

        public static HandlerContext getHtContext(object handler)
        {
            lock (handlers.SyncRoot)
            {
                HandlerContext context = (HandlerContext)handlers[handler];
                if (context == null)
                {
                    context = new HandlerContext();
                    handlers[handler] = context;
                }
                return context;
            }
        }

        /// <summary>
        /// Sets (or with null, frees) the pool of the current call under the key.
        /// </summary>
        public static void setContext(ContextCacheKeys key, Hashtable value, bool logical)
        {
            string name = typeof(SessionCacheManager).FullName + "." + key;
            if (value == null)
            {
                CallContext.FreeNamedDataSlot(name);
            }
            else
            {
                CallContext.LogicalSetData(name, value);
            }
        }
    }
}
