/*
 * Counts cache hits and misses per cache name in two process-wide concurrent dictionaries. The two
 * AddOne methods bump one counter each. The getters hand out the live dictionaries, so readers see
 * counts as they change.
 */
using System;
using System.Collections.Concurrent;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// 统计各个缓存的命中数
    /// </summary>
    public sealed class CacheStatistics
    {
        /// <summary>
        /// key为缓存名
        /// value为该缓存命中的次数
        /// </summary>
        private static ConcurrentDictionary<String, int> successHit = new ConcurrentDictionary<String, int>();
        /// <summary>
        /// key为缓存名
        /// value为该缓存未命中的次数
        /// </summary>
        private static ConcurrentDictionary<String, int> failHit = new ConcurrentDictionary<String, int>();

        /// <summary>
        /// 记录一次该缓存的命中次数
        /// </summary>
        /// <param name="name"></param>
        public static void SuccessHit_AddOne(string name)
        {
            // The first call for a name stores 1 and each later call adds 1 atomically, so three
            // calls for "A" leave 3. A null name makes ConcurrentDictionary throw
            // ArgumentNullException.
            successHit.AddOrUpdate(name, 1, (s, i) => i + 1);
        }

        /// <summary>
        /// 记录一次该缓存的未命中次数
        /// </summary>
        /// <param name="name"></param>
        public static void FailHit_AddOne(string name)
        {
            failHit.AddOrUpdate(name, 1, (s,i) => i+1);
        }

        /// <summary>
        /// Returns the shared dictionary itself rather than a snapshot, so a caller that edits it
        /// changes the statistics for everyone.
        /// </summary>
        public static ConcurrentDictionary<String, int> GetSuccessHit()
        {
            return successHit;
        }

        public static ConcurrentDictionary<String, int> GetFailHit()
        {
            return failHit;
        }
    }
}
