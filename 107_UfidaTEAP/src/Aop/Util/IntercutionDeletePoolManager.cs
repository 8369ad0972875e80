/*
 * Keeps the set of objects marked for deletion during the current unit of aspect work, so that
 * later steps can ask whether an object is already being deleted. The pool is a Hashtable stored
 * in one of two places chosen by AppRuntimeEnv.IntercutionMode: when the mode is off, the
 * session's local AOP manifold cache for Handler_Cust; when it is on, the SessionCacheManager
 * context. The parameterless accessor only reads and may return null, while the bool overload
 * creates and stores the pool on demand. Commit and rollback both empty the pool, clear the
 * refresh cache's table-reset record and remove the pool. A separate process-wide delete pool
 * lives in MemCacheManager.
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
    public sealed class IntercutionDeletePoolManager
    {
        private static readonly ILog log = LogFactory.GetLogger(typeof(IntercutionDeletePoolManager));
        private const String IntercutionDeletePool_CACHENAME = "_IntercutionDelete_Pool";
        private const String callContetextName = "intercutionDelete_p_o_o_l";
		//Monitor v
        private static IntercutionDeletePoolManager INSTANCE = new IntercutionDeletePoolManager();
		//Monitor ^

		private IntercutionDeletePoolManager() {
        }

        /// <summary>
        /// 获取当前调用上下文。
        /// </summary>
        /// <returns></returns>
        private static Hashtable GetDeleteCallContext() {
            // A read-only lookup that can return null when nothing has been added yet. Only the
            // bool overload creates the pool.
            if (AppRuntimeEnv.IntercutionMode == false)
                return SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().getCache(AopManifoldSubit.INTERCUTIONDELETEPOOLMANAGER);
            Hashtable deletes = SessionCacheManager.getHtContext(ContextCacheKeys.INTERCUTIONDELETEPOOLMANAGER);
            return deletes;
        }

        public static int Count {
            get {
                return GetDeleteCallContext().Count;
            }
        }
		//查询删除列表   
		//这个函数在切面逻辑中被ref调用 每步save都调用...
		public static bool IsExistDeleting(Object key) {
            try
            {
				Hashtable deletespool = GetDeleteCallContext();
				if (deletespool == null) return false;
				// An exact Hashtable key match comes first. The scan after it matches objects that
				// are different instances but refer to the same record.
				if (deletespool.ContainsKey(key)) return true;
				foreach (DictionaryEntry entry in deletespool)
                {
                    if (entry.Key is BaseBmf)
                    {
                        BaseBmf bean = (BaseBmf)entry.Key;
                        if (key is BaseBmf)
                        {
                            // The client cache id is compared first, and the PK only when either
                            // side lacks a client cache id. Example: cache ids "7" and "8" give no
                            // match even if the PKs are equal. Values are compared through
                            // ToString, so a PK of 5 matches a PK of "5".
                            if (bean.GetFieldValue("ClientCacheId") != null && ((BaseBmf)key).GetFieldValue("ClientCacheId") != null)
                            {
                                if (bean.GetFieldValue("ClientCacheId").ToString().Equals(((BaseBmf)key).GetFieldValue("ClientCacheId").ToString()))
                                    return true;
                            }
                            else if (bean.GetFieldValue("PK") != null && ((BaseBmf)key).GetFieldValue("PK") != null)
                            {
                                if (bean.GetFieldValue("PK").ToString().Equals(((BaseBmf)key).GetFieldValue("PK").ToString()))
                                    return true;
                            }
                        }
                        else if (key is MetaClass)
                        {
                            if (bean.GetFieldValue("ClientCacheId") != null && ((MetaClass)key).ContainsProp("ClientCacheId") && ((MetaClass)key).GetPropValue("ClientCacheId") != null)
                            {
                                if (bean.GetFieldValue("ClientCacheId").ToString().Equals(((MetaClass)key).GetPropValue("ClientCacheId").ToString()))
                                    return true;
                            }
                            else if (bean.GetFieldValue("PK") != null && ((MetaClass)key).ContainsProp("PK") && ((MetaClass)key).GetPropValue("PK") != null)
                            {
                                if (bean.GetFieldValue("PK").ToString().Equals(((MetaClass)key).GetPropValue("PK").ToString()))
                                    return true;
                            }

                        }
                    }

                    // This checks the reverse case, a BaseBmf key against a MetaClass entry. Two
                    // MetaClass objects match only by the Hashtable lookup above.
                    if (key is BaseBmf)
                    {
                        BaseBmf bean = (BaseBmf)key;
                        if (entry.Key is MetaClass)
                        {
                            if (bean.GetFieldValue("ClientCacheId") != null && ((MetaClass)entry.Key).ContainsProp("ClientCacheId") && ((MetaClass)entry.Key).GetPropValue("ClientCacheId") != null)
                            {
                                if (bean.GetFieldValue("ClientCacheId").ToString().Equals(((MetaClass)entry.Key).GetPropValue("ClientCacheId").ToString()))
                                    return true;
                            }
                            else if (bean.GetFieldValue("PK") != null && ((MetaClass)entry.Key).ContainsProp("PK") && ((MetaClass)entry.Key).GetPropValue("PK") != null)
                            if (bean.GetFieldValue("PK").ToString().Equals(((MetaClass)entry.Key).GetPropValue("PK").ToString()))
                                return true;
                        }

                    }
                }

                return false;
            }catch(Exception e)
            {
				// Any failure during comparison is rethrown with the key's text added.
				throw new Exception("IsExistDeleting:" + StringUtil.NotNull(key), e);
			}
		}
		//保证sessionpool回话绑定 无抛错
		private static Hashtable GetDeleteCallContext(bool newOne) {
            Hashtable deletes = null;
			if (AppRuntimeEnv.IntercutionMode == false)
			{
				deletes = SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().getCache(AopManifoldSubit.INTERCUTIONDELETEPOOLMANAGER);
				if (deletes == null)
				{
					deletes = new Hashtable();
					SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().putCache(AopManifoldSubit.INTERCUTIONDELETEPOOLMANAGER, deletes);
				}
            } else {
				//Monitor
				long startTicks = DateTime.Now.Ticks;
                deletes = GetDeleteCallContext();
				if ( deletes == null ) {
					deletes = new Hashtable();
					SessionCacheManager.setContext(ContextCacheKeys.INTERCUTIONDELETEPOOLMANAGER, deletes, true);
				}
				//Monitor
				TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - startTicks);
				if (ts.TotalMilliseconds > 1000) {
					log.Info("IntercutionDeletePoolManager->[18] GetDeleteCallContext(): take "
						+ ts.TotalMilliseconds + " (ms)");
				}
				//Monitor
			}
			return deletes;
		}
		private static void FreeDeleteCallContext() {
            if (AppRuntimeEnv.IntercutionMode == false)
            {
				SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().removeCache(AopManifoldSubit.INTERCUTIONDELETEPOOLMANAGER);
			} else {
                SessionCacheManager.setContext(ContextCacheKeys.INTERCUTIONDELETEPOOLMANAGER, null, true);
			}
		}

		//切面逻辑上做删除 同步
        public static void AddToDelete(Object key) {
            // The key is stored as its own value and added only once. Every add also clears the
            // record of cache tables already reset.
            Hashtable deletes = GetDeleteCallContext(true);
            if (deletes.Contains(key) == false) {
                deletes.Add(key, key);
            }
                FreeRememberSetCache();
            
        }
		//切面逻辑上回滚删除 同步
		public static void RollbackDelete() {
            // Does nothing if no pool exists, and in that case the table-reset record is also left
            // as it is.
            Hashtable deletes = GetDeleteCallContext();
            if (deletes == null) return;
            deletes.Clear();
            FreeRememberSetCache();
            FreeDeleteCallContext();
        }
		//切面逻辑上commit删除 同步  不抛错
		public static void CommitDelete() {
            Hashtable deletes = GetDeleteCallContext();
            if (deletes == null) return;
            deletes.Clear();
            deletes = null;
            FreeRememberSetCache();
            FreeDeleteCallContext();
        }


        /// <summary>
        /// Table names are upper-cased, so "bom" and "Bom" both record "BOM". A null name is
        /// ignored.
        /// </summary>
        public static void RememberResetCache(String tableName) {
            if (tableName == null)
                return;
            String tname = tableName.ToUpper();
            Hashtable hashtables = InteCacheManager.getRefreshCache().getCacheProxyTableResetProcessed();
            if (hashtables.Contains(tname) == false)
                    hashtables.Add(tname,true);
        }

        /// <summary>
        /// Returns false only for a table that RememberResetCache has recorded since the last
        /// FreeRememberSetCache. Example: after RememberResetCache("bom"), CanSetCache("Bom") is
        /// false. A null name or a missing record gives true.
        /// </summary>
        public static bool CanSetCache(String tableName) {
            if (tableName == null)
                return true;
            String tname = tableName.ToUpper();
            Hashtable firstHs = InteCacheManager.getRefreshCache().getCacheProxyTableResetProcessed();
            if (firstHs == null)
                return true;
            if (firstHs.Contains(tname)) {
                return false;
            }
            return true;
        }

        public static void FreeRememberSetCache() {
            InteCacheManager.getRefreshCache().getCacheProxyTableResetProcessed().Clear();
        }
		/// <summary>
		/// This pool lives in MemCacheManager under a fixed name, apart from the per-session pool
		/// above, and is created the first time it is requested.
		/// </summary>
		public static Hashtable GetDeletePool() {
            Hashtable deletePool = (Hashtable)MemCacheManager.getInstance().getCache(IntercutionDeletePool_CACHENAME);
            if (deletePool == null) {
                deletePool = new Hashtable();
                MemCacheManager.getInstance().putCache(IntercutionDeletePool_CACHENAME, deletePool);
            }
            return deletePool;
        }
    }
}
