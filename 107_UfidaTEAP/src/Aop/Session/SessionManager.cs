/*
 * Keeps the process's UserSession objects in a static Hashtable keyed by session id and answers
 * lookups with fallbacks. A transaction-bound key is tried first; otherwise the lookup uses the
 * local table plus a disk store, or a remoting store when cluster or mutex mode is on and that
 * store is enabled. The private constructor runs once through the SC field and starts a timer that
 * raises sessionTimeOutCheck at configured intervals. getSession wraps the lookup in
 * PipelinedObjectContext validation against the current data-context correlation id.
 * ServiceFactory reads the live table for session-filtered broadcasts and calls LoadSession before
 * building session-bound proxies, while CanUseSession probes ServiceFactory's connection pool.
 */
using System;
using System.Collections;
using System.Transactions;
using System.Threading;
using Ufida.T.EAP.Aop.Filter;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Logging;
using HashTable = System.Collections.Hashtable;

namespace Ufida.T.EAP.Aop.Session
{
    public sealed class SessionManager
    {

        private static readonly ILog Log = LogFactory.GetLog(typeof(SessionManager));
           

        ///用来存放所有的UserSession对象
        private static Hashtable contexts = new Hashtable();
        private static Hashtable dirtySessionIds = new Hashtable();
        private static object CONTEXT_LOCK = new object();

        private static byte xxxx = 120;
        
        /// <summary>
        /// SessionManager timeout check
        /// </summary>
        internal static event EventHandler sessionTimeOutCheck;
        /// session更改事件定义
        public static event SessionRemovedEvent onSessionRemoved;

        public static event SessionAddedEvent onSessionAdded;

        private static Timer checkTimer = null;

        private SessionManager()
        {
            int initDelay = ConfigUtil.sessionTimeoutInitCheckDelay;
            int intervalDelay = ConfigUtil.sessionTimeoutIntervalCheckDelay;
            Log.Info(string.Format( "SessionTimeoutCheck init {0}ms, interval {1}ms.", initDelay, intervalDelay));
            // The callback copies the event into a local first, so a handler removed between the
            // null check and the call cannot cause NullReferenceException. The singleton is passed
            // as sender.
            checkTimer = new Timer(state =>
            {
                EventHandler handler = sessionTimeOutCheck;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }, this, initDelay, intervalDelay); 
        }

        private void SessionDiskStoreWorker_onStoreRemoved(string sessionID, UserSession ctx)
        {
            // Replaces any session already held under sessionID.
            contexts[sessionID] = ctx;
        }


        /// <summary>
        /// Static initializers run in textual order, so checkTimer's null initializer above runs
        /// before this constructor assigns the timer. Moving this line above checkTimer would
        /// overwrite the live reference with null and leave the timer open to garbage collection.
        /// </summary>
        private static SessionManager SC = new SessionManager();


        /// <summary>
        /// 获取所有的session
        /// </summary>
        public static Hashtable SessionDictionary
        {
            get
            {
                // Returns the live table itself, so callers see and can change the stored
                // sessions. The Keys and Values collections below are live views of the same
                // table.
                return contexts; 
            }
        }
        public static ICollection SessionIDCollection
        {
            get { return SessionDictionary.Keys; }
        }
        public static ICollection SessionCollection
        {
            get { return SessionDictionary.Values; }
        }

        public static bool IsDirtySessionID(string sessionID)
        {
            return dirtySessionIds.ContainsKey(sessionID);
        }

        public static SessionManager INSTANCE()
        {
            return SC;
        }


        /// <summary>
        /// 检查SessionStore是否包含指定cuid的session
        /// </summary>
        /// <param name="cuid">session</param>
        /// <returns>包含则返回true，否则返回false</returns>
        public static bool ContainsSessionID(String cuid)
        {
            // Hashtable.ContainsKey throws ArgumentNullException for a null cuid.
            return contexts.ContainsKey(cuid);
        }

        /// <summary>
        /// reset session 的存活时间
        /// </summary>
        /// <param name="cuid">session</param>
        public static void resetSessionTimeStamp(string cuid)
        {
            UserSession context;
            context = (UserSession)contexts[cuid];
            if (context != null)
            {                
                // Only clears the remove flag, without touching the timestamp as
                // ResetSessionTimeStamp does. A null cuid throws ArgumentNullException from the
                // Hashtable indexer above.
                context.setRemove(false); 
            }
        }

        /// <summary>
        /// 清除指定sessionKey中的session选项对，不操作redis中存储的session
        /// 在remoting调用时，如果创建sessionmanager，此操作可以不用
        /// </summary>
        /// <param name="sessionKey">session key</param>        
        public static void RemoveAllSessionValue(Object sessionKey)
        {
            // Each entry is looked up again by key.ToString(), which finds it only while the keys
            // are strings.
            foreach (object userSession in contexts.Keys)
            {
                ((UserSession)(contexts[userSession.ToString()])).getDataStore().removeValue(sessionKey);
            }
        }

        /// <summary>
        ///  清除指定session的数据上下文
        /// </summary>
        /// <param name="context">userSession</param>
        internal static void removeSession(UserSession context)
        {
            try
            {
                // Removal uses the session's own Cuid, so an entry stored under a different key
                // stays. Any error, including a null context, is only dumped to the log.
                if (contexts.ContainsKey(context.Cuid))
                    contexts.Remove(context.Cuid);
            }
            catch (Exception e)
            {
                AopLog.DumpLog(e.ToString());
            }
        }
        /// <summary>
        /// 清除所有的session
        /// </summary>
        public static void ClearSessionByID()
        {
            try
            {
              
                contexts.Clear();
            }
            catch (Exception e)
            {
                AopLog.DumpLog(e.ToString());
            }

        }

        public static void ClearDirtySessionId(string cuid)
        {
            if (dirtySessionIds.ContainsKey(cuid))
                dirtySessionIds.Remove(cuid);
        }
        /// <summary>
        /// 清除指定sessionid的session
        /// </summary>
        /// <param name="cuid">session</param>
        public static void ClearSessionByID(string cuid)
        {
            UserSession context = null;
            context = (UserSession)contexts[cuid];
            if (context != null)
            {
                // A cuid not in the table is a no-op.
                removeSession(context);
            }                
        }
       

        /// <summary>
        /// 检查session是否可以使用
        /// </summary>
        /// <returns>返回session是否已创建</returns>
        public static bool CanUseSession()
        {
            bool r = true;
            // Returns true without probing unless ExceptionHandler is an AbstractErrorHandler. In
            // that case the method either returns true or throws; it never returns false.
            if (ServiceFactory.ExceptionHandler is AbstractErrorHandler)
            {
                DbConnection conn = null;
                try
                {
                    // A null tConnPool makes this throw. The catch turns that into r=false, and
                    // the branch below then reports an uninitialized pool.
                    conn = ServiceFactory.tConnPool.getConn();
                    if (!conn.Ping())
                    {
                        string msg = "DataBase server may be halt,please call admin and request restart.too\n";
                        ((AbstractErrorHandler)(ServiceFactory.ExceptionHandler)).NoneStacktraceCustomErrorMsg = (msg);

                        throw new Exception(msg);
                    }
                    r = true;

                }
                catch (Exception ex)
                {
                    r = false;
                    Log.Error(ex.Message);
                }
                finally
                {
                    if (conn != null)
                    {
                        // The connection goes back to the pool even when Ping failed.
                        ServiceFactory.tConnPool.close(conn);
                    }
                }

                if (!r)
                {
                    string msg;
                    if (ServiceFactory.tConnPool == null)
                    {
                        msg = "Connection pools not initialized,please call admin and request restart.\n";
                    }
                    else
                    {
                        // If the pool exists, an unreachable host gives the host-specific message,
                        // and a reachable host gives the generic init message.
                        if (!Connector.ping(ServiceFactory.tConnPool.getHost()))
                            msg = "\nServer Host="
                             + ServiceFactory.tConnPool.getHost() + " not connected,please call admin and request restart.\n";
                        else
                            msg = "\nConnection init error.Please call admin and request restart.\n";
                    }

                    throw new Exception(msg);
                }
            }
            return r;
        }

        /// <summary>
        ///  根据指定session获取session对象而不会验证当前数据上下文环境
        /// </summary>
        /// <param name="cuid">session</param>
        /// <returns>找到的session</returns>
        public static UserSession getSessionWithOutContextCheck(string cuid)
        {
            UserSession ctx;
            object o;
            // A session key bound by UserTransaction takes precedence and is looked up only in the
            // local table, with no disk or remote fallback.
            o = UserTransaction.getSessionKey(cuid);

            if (o == null)
            {
                // The local table is used when neither cluster nor mutex is enabled, or when the
                // remoting store is disabled. For example, EnableCluster true with
                // RemotingDataStore disabled still reads locally.
                if ((!ConfigUtil.EnableCluster && !ConfigUtil.EnableMutex ) || (!RemotingDataStore.INSTANCE().Enable))
                {
                    // A null cuid skips the indexer, which would throw ArgumentNullException.
                    ctx = (UserSession)(cuid == null ? null : contexts[cuid]);
                    if (ctx != null) 
                        ctx.resetTimeStamp();
                    if (ctx == null)
                        ctx = Core.SessionDiskStore.load(cuid);
                }
                else
                {
                    try
                    {   
                        ctx = RemotingDataStore.INSTANCE().load(cuid);
                    }
                    catch (Exception ex)
                    {
                        AopLog.Error(ex.Message);
                        // A remote failure is logged and reported as no session rather than
                        // thrown.
                        return null;
                    }
                }
                if (ctx != null) return ctx;
                else
                {
                    return null;
                }
            }
            else
            {
                ctx = (UserSession)contexts[o.ToString()];
                if (ctx != null)
                {
                    ctx.resetTimeStamp();
                    return ctx;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        ///  获取session对象(带当前数据上下文环境检查)
        /// </summary>
        /// <returns>找到的session</returns>
        public static UserSession getSession()
        {
            // The null cuid leaves the choice of session to UserTransaction.getSessionKey or to
            // the configured store.
            UserSession from = getSessionWithOutContextCheck(null);
            var context = new MyDataContext(ConfigUtil.DefaultRoute).SessionCorrelationID;
            // The as String cast hands validate null when the correlation id is not a string.
            return PipelinedObjectContext.Default().validate(from, context as String);
        }

        public static void LoadSession(UserSession session)
        {

            if (ConfigUtil.EnableCluster)
            {
                
                // The cluster reload runs only for sessions already in the table, and any
                // exception from the worker is discarded.
                if (contexts.ContainsKey(session.Cuid))
                {
                    //worker start
                    AopLog.Info("Session cluster store enabled, load session from database or cluster..");
                    try
                    {
                        SessionClusterStoreWorker.LoadUserSession(session.Cuid);
                    }
                    catch (Exception ex)
                    { 
                    }
               
                }              
            }
        }
    
        public static void LoadSession(string cuid,UserSession session)
        {
            // ServiceFactory passes null as session, so no refresh happens there. A disk copy that
            // is found is deleted from disk and put into contexts here.
            if (ConfigUtil.EnableMutex)
            {
                AopLog.Info("mutex store enabled... load session from disk store at " + ConfigUtil.DiskStorePath);
                //使用DiskStore原理保证session未加载到集群情况下保存在拦截器中计算的session
                DiskStore diskstore = new DiskStore(null, null);
                //加载存储到文件系统中的session
                UserSession diskSession = (UserSession)diskstore.getMemoryStoreTemplate().load(cuid);
                if (diskSession != null)
                {
                    //加载到session并删回文件
                    diskstore.getMemoryStoreTemplate().remove(cuid);
                    if (session != null && !diskSession.getDataStore().Equals(session.getDataStore()))
                    {
                        //合并保存数据集
                        diskSession.getDataStore().refreshDataStore();
                    }
                    // The disk copy replaces any entry under cuid; the session argument is only
                    // compared, never stored.
                    contexts[cuid] = diskSession;
                }
            }
        }

        /// <summary>
        /// 加载用户的session信息
        /// </summary>
        /// <returns>所加载的用户信息</returns>
        public static UserInfo GetUserInfo()
        {
            UserSession context;
            try
            {
                
                context =  Ufida.T.EAP.Aop.Session.SessionManager.getSession();
                // Any failure, including a missing session or an attribute that is not a UserInfo,
                // yields null.
                return (UserInfo)context.getAttribute(ISessionConsts.SESSION_USER);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据指定session获取session对象(带数据上下文环境检查)
        /// </summary>
        /// <param name="cuid">session</param>
        /// <returns>指定session的session对象</returns>
        public static UserSession getSession(string cuid)
        {
            UserSession from = getSessionWithOutContextCheck(cuid);
            var context = new MyDataContext(ConfigUtil.DefaultRoute).SessionCorrelationID;
            return PipelinedObjectContext.Default().validate(from, context as String);
        }
        /// <summary>
        /// set session timeout period to allowed seconds
        /// </summary>
        /// <param name="cuid"></param>
        public static void SetSessionTimeOut(string cuid)
        {
            UserSession context;
            context = (UserSession)contexts[cuid];
            if (context != null)
            {
                // An unknown cuid is ignored, and a null cuid throws ArgumentNullException from
                // the indexer.
                context.SetMaxInactiveInterval(ConfigUtil.sessionTimeout);
            }

        }

        /// <summary>
        /// reset session's timestamp
        /// </summary>
        /// <param name="cuid"></param>
        public static void ResetSessionTimeStamp(string cuid)
        {
            // Unlike resetSessionTimeStamp, a null cuid is tolerated here.
            if (cuid == null)
                return;
            UserSession context;
            context = (UserSession)contexts[cuid];
            if (context != null)
            {
                context.resetTimeStamp();
            }

        }
    }

}
