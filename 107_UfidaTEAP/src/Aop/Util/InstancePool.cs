/*
 * Keeps process-wide static pools. There is an MRU pool of ordinary objects with its own lock
 * object, a Hashtable of persistent objects, and Hashtables for name, normal, persistent and
 * scheduling services with their locks. A Scheduler and one shared INSTANCE sit alongside them.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using Ufida.T.EAP.Logging;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using Ufida.T.EAP.Scheduling;

    public sealed class InstancePool
    {
        private static MRU normalObjectPool;
        private static object normalObjectLock;
        /// <summary>
        /// Hashtable allows many concurrent readers but only one writer at a time, so writes to
        /// these tables need outside locking.
        /// </summary>
        private static Hashtable persistObjectPool;
        private static Hashtable nameServices;
        private const int MAX_OBJECTS = 300;
        private static Hashtable normalServices;
        private static Hashtable persistServices;
        private static Hashtable persistLocks;
        private static Hashtable scheduingServices;
        private static Scheduler scheduler;
        private static readonly InstancePool INSTANCE;
        private static readonly ILog log;
        private static bool isLoadedScheService;

        private void loadPersistServices()
        {
        }
    }
}
