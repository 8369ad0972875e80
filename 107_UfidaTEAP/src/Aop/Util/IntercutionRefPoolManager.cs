/*
 * Keeps the objects being refreshed or referenced during the current unit of aspect work, stored
 * per session or per context according to IntercutionMode, as in the delete pool. AddToRef creates
 * the pool when needed and stores each key as its own value. IsRefing and IsRefed scan the pool to
 * find objects that refer to the same record, by client cache id first and then by PK. Commit and
 * rollback both clear the pool and remove it from storage.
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
    public  sealed class IntercutionRefPoolManager
    {
        private static readonly ILog log = LogFactory.GetLogger(typeof(IntercutionRefPoolManager));
        private const String IntercutionRefPool_CACHENAME = "IntercutionRef_Pool";
        private const String callContetextName = "intercutionRef_p_o_o_l";
		//Monitor v
        private static IntercutionRefPoolManager INSTANCE = new IntercutionRefPoolManager();
		//Monitor ^
		
        private IntercutionRefPoolManager() {
        }
		/// <summary>
		/// 获取当前调用上下文。
		/// </summary>
		/// <returns></returns>
        private static Hashtable GetRefCallContext()
        {
            // Returns null until AddToRef has created the pool.
            Hashtable refs;
            if (AppRuntimeEnv.IntercutionMode == false)
                refs = SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().getCache(AopManifoldSubit.INTERCUTIONREFPOOLMANAGER);
            else
                refs = SessionCacheManager.getHtContext(ContextCacheKeys.INTERCUTIONREFPOOLMANAGER);
            return refs;
        }
		//查询Ref   
		public static bool IsRefing(Object key) {
			Hashtable refspool = GetRefCallContext();
            if (refspool == null)
                return false;
            // An exact key match comes first. The scan after it matches BaseBmf and MetaClass
            // objects that point to the same record.
            if(refspool.ContainsKey(key))
            return true;
			foreach (DictionaryEntry entry in refspool)
            {   
                if(entry.Key is BaseBmf ){
                    BaseBmf bean   = (BaseBmf)entry.Key;
                    if(key is BaseBmf){
						// The client cache id decides whenever both sides have one, and the PK is
						// used only otherwise. Values are compared with Equals, not through
						// ToString as in the delete pool, so a PK of 5 and a PK of "5" do not
						// match here.
						if (bean.GetFieldValue("ClientCacheId") != null && ((BaseBmf)key).GetFieldValue("ClientCacheId") != null)
                        {
							if (bean.GetFieldValue("ClientCacheId").Equals(((BaseBmf)key).GetFieldValue("ClientCacheId")))
								return true;
                        }
                        else if (bean.GetFieldValue("PK") != null && ((BaseBmf)key).GetFieldValue("PK") != null)
                        {
							if (bean.GetFieldValue("PK").Equals(((BaseBmf)key).GetFieldValue("PK")))
								return true;
                        }
                    }
                    else if( key is MetaClass){
						if (bean.GetFieldValue("ClientCacheId") != null && ((MetaClass)key).ContainsProp("ClientCacheId")&&((MetaClass)key).GetPropValue("ClientCacheId")!=null)
                        {
							if (bean.GetFieldValue("ClientCacheId").Equals(((MetaClass)key).GetPropValue("ClientCacheId")))
								return true;
                        }
                        else if (bean.GetFieldValue("PK") != null && ((MetaClass)key).ContainsProp("PK") && ((MetaClass)key).GetPropValue("PK") != null)
                        {
							if (bean.GetFieldValue("PK").Equals(((MetaClass)key).GetPropValue("PK")))
								return true;
                        }   
                    
                    }                
                }
               
                // This checks the reverse case, a BaseBmf key against a MetaClass entry. Two
                // MetaClass objects match only by the exact key lookup.
                if(key is BaseBmf){
                       BaseBmf bean = (BaseBmf)key;
                       if(entry.Key is MetaClass){
						if (bean.GetFieldValue("ClientCacheId") != null && ((MetaClass)entry.Key).ContainsProp("ClientCacheId") && ((MetaClass)entry.Key).GetPropValue("ClientCacheId") != null)
                        {
							if (bean.GetFieldValue("ClientCacheId").Equals(((MetaClass)entry.Key).GetPropValue("ClientCacheId")))
								return true;
                        }
                        else if (bean.GetFieldValue("PK") != null && ((MetaClass)entry.Key).ContainsProp("PK") && ((MetaClass)entry.Key).GetPropValue("PK") != null)
                        {
							if (bean.GetFieldValue("PK").Equals(((MetaClass)entry.Key).GetPropValue("PK")))
								return true;
                        }                     
                      }

                }
            }
               
			return false;

		   
            
        }
		//查询Refed 判断是否已经添加删除...
		public static bool IsRefed(Object key) {
            try
            {
                if (GetRefCallContext() == null)
                    return false;
                foreach (DictionaryEntry entry in GetRefCallContext())
                {
                    if (!(entry.Key is BaseBmf))
                        continue;
                    BaseBmf bean = (BaseBmf)entry.Key;
                    // 删除对象的Id可能为空，所以要判断类型...

                    if (key == null)
                        continue;
					// An entry whose value is the boolean false is treated as not referenced and
					// skipped.
					if (entry.Value is bool){
						if ((bool)entry.Value == false){
							continue;
						}                      
					}
                    if (key is BaseBmf)
                    {
						if (bean.GetFieldValue("ClientCacheId") != null && ((BaseBmf)key).GetFieldValue("ClientCacheId") != null)
                        {
							if (bean.GetFieldValue("ClientCacheId").Equals(((BaseBmf)key).GetFieldValue("ClientCacheId")))
								return true;
						}else if (bean.GetFieldValue("PK") != null && ((BaseBmf)key).GetFieldValue("PK") != null)
                        {
							if (bean.GetFieldValue("PK").Equals(((BaseBmf)key).GetFieldValue("PK")))
								return true;
						}
                    }
                    else if (key is MetaClass)
                    {
						if (bean.GetFieldValue("ClientCacheId") != null && ((MetaClass)key).ContainsProp("ClientCacheId") && ((MetaClass)key).GetPropValue("ClientCacheId") != null)
                        {
							if (bean.GetFieldValue("ClientCacheId").Equals(((MetaClass)key).GetPropValue("ClientCacheId")))
								return true;
						}
                        else if (bean.GetFieldValue("PK") != null && ((MetaClass)key).ContainsProp("PK")&& ((MetaClass)key).GetPropValue("PK") != null)
                        {
							if (bean.GetFieldValue("PK").Equals(((MetaClass)key).GetPropValue("PK")))
								return true;
						}
                    }
                }
            }catch(Exception e)
            {
				// Comparison failures are rethrown with the key's text and the inner exception
				// text added.
				throw new Exception("IsRefed:" + StringUtil.NotNull(key)+ e.ToString(),e);
			}

			return false;
        }

		//保证sessionpool回话绑定 不抛错...
		private static Hashtable GetRefCallContext(bool newOne) {
			Hashtable refs = null;
			if (AppRuntimeEnv.IntercutionMode == false)
			{ 

				refs = SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().getCache(AopManifoldSubit.INTERCUTIONREFPOOLMANAGER);
				if (refs == null)
				{
					refs = new Hashtable();
					SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().putCache(AopManifoldSubit.INTERCUTIONREFPOOLMANAGER, refs);
				}             
			} else {
				//Monitor
				long startTicks = DateTime.Now.Ticks;
                
				refs = GetRefCallContext();
				if ( refs == null ) {
					refs = new Hashtable();
					SessionCacheManager.setContext(ContextCacheKeys.INTERCUTIONREFPOOLMANAGER, refs, true);
				}
				//Monitor
				TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - startTicks);
				// In intercution mode, getting or creating the pool is logged when it takes more
				// than 5000 ms.
				if (ts.TotalMilliseconds > 5000) {
					log.Info("IntercutionRefPoolManager->GetRefCallContext(): take "
						+ ts.TotalMilliseconds + " (ms)");
				}
				//Monitor
			}
			return refs;
		}
		private static void FreeRefCallContext()
        {
			if (AppRuntimeEnv.IntercutionMode == false)
			{
				SessionCacheManager.getHtContext(AppRuntimeEnv.Handler_Cust).getLocalSessionAOPManifoldCache().removeCache(AopManifoldSubit.INTERCUTIONREFPOOLMANAGER);
			} else {
                SessionCacheManager.setContext(ContextCacheKeys.INTERCUTIONREFPOOLMANAGER, null, true);
			}
		}
		//刷新时逻辑 同步
		public static void AddToRef( Object key) {
            // Creates the pool on first use and ignores a key that is already present.
            Hashtable refs = GetRefCallContext(true);
            if (refs.Contains(key) == false)
            {
                refs.Add(key, key);
            }
        }
		//切面逻辑上回滚 同步
		public static void RollbackRef() {
            Hashtable refs = GetRefCallContext();
            if (refs == null)
                return;
            refs.Clear();
            FreeRefCallContext();
        }
		//切面逻辑上Commit 同步
		public static void CommitRef() {
            // Commit and rollback do the same thing: clear the pool and remove it. Neither one
            // returns anything to the caller.
            Hashtable refs = GetRefCallContext();
            if (refs == null)
                return;
            refs.Clear();
            refs = null;
            FreeRefCallContext();
        }
	}
}
