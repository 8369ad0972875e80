/*
 * Hands out cache instances by scope. AccountCache returns the shared AccountCacheImp instance.
 * SystemCache and UserCache return null, so callers of those two must check for null before use.
 */
using System.Security.Cryptography;
using Ufida.T.Configuration;
using Ufida.T.CommonBase;
using Ufida.T.DB;
using Ufida.T.SM.IMP;
using Ufida.T.EAP.Caching.Redis;
namespace Ufida.T.EAP.VCache
{  
    /// <summary>
    /// 缓存获得工厂
    /// </summary>
    public static class RedisCacheHelper
    {
        /// <summary>
        /// 获得系统缓存
        /// </summary>
        public static CacheBase SystemCache
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// 获得账套缓存
        /// </summary>
        public static CacheBase AccountCache
        {
            get
            {
                // Returns the same static instance on every read.
                return AccountCacheImp.Instance;
            }
        }
        /// <summary>
        /// 获得用户缓存
        /// </summary>
        public static CacheBase UserCache
        {
            get
            {
                return null;
            }
        }
    }
}
