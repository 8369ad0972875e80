/*
 * Keeps the keys registered for equality checks during the current unit of aspect work. It uses
 * the same two storage locations, chosen by IntercutionMode, as the delete and ref pools.
 * AddToEqualCheck creates the pool when needed. IsEqualing and IsEqualingWithMySelf scan it and
 * return false while no pool exists. Commit and rollback both clear the pool and remove it from
 * storage.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Messaging;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.Service;
using Ufida.T.EAP.Core;

namespace Ufida.T.EAP.Aop.Util
{
    public sealed class IntercutionEqualCheckPoolManager
    {
        private static readonly ILog log = LogFactory.GetLogger(typeof(IntercutionEqualCheckPoolManager));
        private const String callContetextName = "intercutionEqual_p_o_o_l";
		//Monitor v
        private static IntercutionEqualCheckPoolManager INSTANCE = new IntercutionEqualCheckPoolManager();
		//Monitor ^

		private IntercutionEqualCheckPoolManager() {
        }

        /// <summary>
        /// 获取当前调用上下文。
        /// </summary>
        /// <returns></returns>
        private static Hashtable GetEqualCheckCallContext() {
            if (AppRuntimeEnv.IntercutionMode == false)
                return SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().getCache(AopManifoldSubit.INTERCUTIONEQUALCHECKPOOLMANAGER);
            Hashtable equalChecks = SessionCacheManager.getHtContext(ContextCacheKeys.INTERCUTIONEQUALCHECKPOOLMANAGER);
            return equalChecks;
        }

        public static int Count {
            get {
                return GetEqualCheckCallContext().Count;
            }
        }
        /// <summary>
        /// Precondition: when the key and an entry are not both MetaClass, both are cast to
        /// Object[] for the field comparison, so a pool mixing MetaClass and array keys throws on
        /// the cast.
        /// </summary>
        public static bool IsEqualing(Object key)
        {
			Hashtable equalCheckpool = GetEqualCheckCallContext();
            if (equalCheckpool == null) return false;
            foreach (DictionaryEntry entry in equalCheckpool)
            {
                if (key is MetaClass && entry.Key is MetaClass)
                {
                    if (Globals.fieldEqualsWithoutNull(key, entry.Key))
                        return true;
                }
                else
                {
                    if (Globals.fieldEqualsWithoutNull((Object[])key, (Object[])entry.Key))
                        return true;
                }
            }
            return false;
        }
		/// <summary>
		/// Finds a different MetaClass instance with the same PK. Example: if the pool holds
		/// instance A with PK 5, a separate instance B with PK 5 returns true, while A itself
		/// returns false, because the reference check skips it. Non-MetaClass keys always give
		/// false.
		/// </summary>
		public static bool IsEqualingWithMySelf(Object key)
		{
			Hashtable equalCheckpool = GetEqualCheckCallContext();
			if (equalCheckpool == null) return false;
			foreach (DictionaryEntry entry in equalCheckpool) {
				if (key is MetaClass && entry.Key is MetaClass) {
                    if (Globals.isEqualPk(key,entry.Key))
                    {
						if(Object.ReferenceEquals(key, entry.Key) == false)
							return true;
                    }
				}
			}
			return false;
		}

		//保证sessionpool回话绑定 无抛错
		private static Hashtable GetEqualCheckCallContext(bool newOne) {
            Hashtable equalChecks = null;
            if (AppRuntimeEnv.IntercutionMode == false)
            {
                equalChecks = SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().getCache(AopManifoldSubit.INTERCUTIONEQUALCHECKPOOLMANAGER);
                if (equalChecks == null)
                {
                    equalChecks = new Hashtable();
                    SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().putCache(AopManifoldSubit.INTERCUTIONEQUALCHECKPOOLMANAGER, equalChecks);
                }
            } else {
                // In intercution mode the pool is created only if the context has none, and it is
                // then written back to the context.
                equalChecks = GetEqualCheckCallContext();
				if ( equalChecks == null ) {
					equalChecks = new Hashtable();
                    SessionCacheManager.setContext(ContextCacheKeys.INTERCUTIONEQUALCHECKPOOLMANAGER, equalChecks, true);
				}
			}
			return equalChecks;
		}

		private static void FreeEqualCheckCallContext() {
            if (AppRuntimeEnv.IntercutionMode == false)
            {
                SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().removeCache(AopManifoldSubit.INTERCUTIONEQUALCHECKPOOLMANAGER);
            } else {
                SessionCacheManager.setContext(ContextCacheKeys.INTERCUTIONEQUALCHECKPOOLMANAGER, null, true);
			}
		}

		//切面逻辑上做删除 同步
		public static void AddToEqualCheck(Object key) {
            // The key is stored as its own value. Unlike the delete pool, adding does not touch
            // the cache-reset record.
            Hashtable equalChecks = GetEqualCheckCallContext(true);
            if (equalChecks.Contains(key) == false) {
                equalChecks.Add(key, key);
            }
        }
		//切面逻辑上回滚删除 同步
		public static void RollbackEqualCheck() {
            Hashtable equalChecks = GetEqualCheckCallContext();
            if (equalChecks == null) return;
            equalChecks.Clear();
            FreeEqualCheckCallContext();
        }
		//切面逻辑上commit删除 同步  不抛错
		public static void CommitEqualCheck() {
            // Commit and rollback both clear the pool and then remove it from storage.
            Hashtable equalChecks = GetEqualCheckCallContext();
            if (equalChecks == null) return;
            equalChecks.Clear();
            equalChecks = null;
            FreeEqualCheckCallContext();
        }
    }
}
