/*
 * Queues user sessions for storage and ties that queue to a disk store whose timer event runs Run
 * with a UserSession as its state. The single instance, built at type initialization, wires a
 * StoreTemplate and a RunnableDictEventTimer into the shared DictEventQuene; addStoreSession feeds
 * the queue and halt stops it.
 */
using System;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;
using HashTable = System.Collections.Hashtable;

namespace Ufida.T.EAP.Aop.Session
{
    public sealed class SessionClusterStoreWorker
    {

        private static readonly ILog Log = LogFactory.GetLog(typeof(SessionClusterStoreWorker));

        private static DictEventQuene needStoreSessions = new DictEventQuene();

        private static SessionClusterStoreWorker INSTANCE = new SessionClusterStoreWorker();

        private SessionClusterStoreWorker()
        {
                //template处理通过继承DictEventQuene，实现template回调
                Template template = new StoreTemplate();
                AbstractDictEvent storeEvent = new RunnableDictEventTimer(new TimerTask(Run));
                needStoreSessions.diskStore = new DiskStore(storeEvent, template);
            
        }

        private void Run(Object stateObject)
        {

            UserSession context = (UserSession) stateObject;
            try
            {
                 WriteToCluster(context.Cuid, context);
            }
            catch (Exception e)
            {
                // Store failures are logged only when AopLog.dump() allows it; Run never rethrows.
                if (AopLog.dump())
                {
                    Log.Error(AopLog.PREFIX + "error store to filesystem.", e);
                }
            }
           
        }

        private void WriteToCluster(object key, object value)
        {
            needStoreSessions.notifyWait();
        }

        public static void halt()
        {
            needStoreSessions.halt();
        }

        public static void addStoreSession(String key, UserSession obj)
        {
            // Queues every session when mutex mode is off, and only permanent sessions when it is
            // on.
            if (!ConfigUtil.EnableMutex || ConfigUtil.EnableMutex && obj.permanent)
            { 
                needStoreSessions.notifyWakeSignal(key, obj);
            }
        }

        ///由于session不能集群，对clusterstore需要判断配置，暂时屏蔽
        public static UserSession LoadUserSession(Object key)
        {
            return null;
        }




    }
}
