/*
 * Keeps process-wide maps in static Hashtables: thread ids to their parent or root thread, thread
 * ids to call context ids (cuids), and session ids to cuids. Writers take INSTANCE_LOCK, while
 * getCuid reads without it. Threads are registered with putRootTid and putTidCuid and cleared with
 * removeTid, and removeCuid clears every thread and session tied to one cuid. Session entries also
 * go away when SessionContext reports a removed session, through a handler subscribed when the
 * singleton is built.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Aop.Session;
namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// 线程ID共享
    /// </summary>
    public sealed class GlabalShareTIDS
    {
        /// <summary>
        /// 线程集合映射集合
        /// </summary>
        private static Hashtable tids = new Hashtable();
        /// <summary>
        /// 线程Id和调用ID映射
        /// </summary>
        private static Hashtable tidCuids = new Hashtable();
        /// <summary>
        /// 远程调用的登录ID和调用上下文ID的映射
        /// </summary>
        private static Hashtable sessionIDCuids = new Hashtable();
        /// <summary>
        /// 共享锁对象
        /// </summary>
        private static object INSTANCE_LOCK = new object();
        /// <summary>
        /// Built by the static constructor, whose instance constructor subscribes to session
        /// removal; the subscription therefore happens once, on first use of the class.
        /// </summary>
        private static GlabalShareTIDS SC = null;
        private GlabalShareTIDS()
        {
            SessionContext.Context.onSessionRemoved += new OnSessionRemoved(SessionContext_onSessionRemoved);
        }
        /// <summary>
        /// 移除Session时调用
        /// </summary>
        /// <param name="sessionID">被移除的SessionID</param>
        /// <param name="session">被移除的Session</param>
        private void SessionContext_onSessionRemoved(string sessionID, UserSession session)
        {
            lock (INSTANCE_LOCK)
            {
            // Hashtable returns null for a missing key, so sessions that never had a cuid are
            // skipped.
            object obj = sessionIDCuids[sessionID];
            if (obj != null)
            {
                sessionIDCuids.Remove(sessionID);
            }
            }
        }
        /// <summary>
        /// 单例模式
        /// </summary>
        /// <returns>这是一个单例模式的对象</returns>
        public static GlabalShareTIDS INSTANCE()
        {
            return SC;
        }
        /// <summary>
        /// 放入线程ID
        /// </summary>
        /// <param name="tid">线程ID</param>
        /// <param name="parentid">父线程ID</param>
        public static void putRootTid(int tid, int parentid)
        {
            lock (INSTANCE_LOCK)
            {
            // A thread whose parent is known points at that parent; otherwise it is recorded as
            // its own root. For example, putRootTid(5, 9) with 9 unknown stores 5→5, and a later
            // putRootTid(7, 5) stores 7→5. Registering the same tid twice throws ArgumentException
            // from Hashtable.Add.
            if(tids.ContainsKey(parentid))
            {
                tids.Add(tid, parentid);
            }
            else
            {
                tids.Add(tid, tid);
            }
            }
        }
        /// <summary>
        /// 将本地sessionId对应远程调用的cuid放入
        /// </summary>
        /// <param name="sessionid">本地sessionId</param>
        /// <param name="cuid">远程调用的cuid</param>
        public static void putSessionIDCuid(string sessionid, string cuid)
        {
            lock (INSTANCE_LOCK)
            {
                // Add throws ArgumentException when the session id already has a cuid.
                sessionIDCuids.Add(sessionid, cuid);
            }
        }
        /// <summary>
        /// 获取调用上下文ID
        /// </summary>
        /// <param name="sessionid">本地sessionId</param>
        /// <returns>调用上下文ID</returns>
        public static string getCuid(string sessionid)
        {
            // Returns null for an unknown session id.
            return (string) sessionIDCuids[sessionid];
        }
        /// <summary>
        /// 线程Id对应调用唯一ID放入
        /// </summary>
        /// <param name="tid">线程ID</param>
        /// <param name="cuid">调用唯一ID</param>
        public static void putTidCuid(int tid, string cuid)
        {
            lock (INSTANCE_LOCK)
            {
                // Add throws ArgumentException when the thread id already has a cuid;
                // LocalCallDynamicProxyImpl checks getCuid before calling this.
                tidCuids.Add(tid, cuid);
            }
        }
        /// <summary>
        /// 获取调用的上下文ID
        /// </summary>
        /// <param name="tid">线程ID</param>
        /// <returns>调用上下文ID</returns>
        public static string getCuid(int tid)
        {
            // Returns null for a thread id with no cuid.
            return (string) tidCuids[tid];
        }
        /// <summary>
        /// 移除Tid
        /// </summary>
        /// <param name="tid">线程ID</param>
        public static void removeTid(int tid)
        {
            lock (INSTANCE_LOCK)
            {
                // Clears the thread from both thread maps; sessionIDCuids is left as it is.
                tids.Remove(tid);
                tidCuids.Remove(tid);
            }
        }
        /// <summary>
        /// 根据远程调用的cuid移除调用上下文Id和线程Id等映射
        /// </summary>
        /// <param name="cuid">远程调用的cuid</param>
        public static void removeCuid(string cuid)
        {
            lock (INSTANCE_LOCK)
            {
            List<int> list = new List<int>();
            List<string> sessionList = new List<string>();
            // Matching keys are collected first and removed after enumeration, because changing a
            // Hashtable while enumerating it invalidates the enumerator.
            IDictionaryEnumerator tidEnumerator = tids.GetEnumerator();
            while (tidEnumerator.MoveNext())
            {
                int key = (int) tidEnumerator.Key;
                // String == compares values, so any equal cuid string matches.
                if (GlabalShareTIDS.getCuid(key) == cuid)
                {
                    list.Add(key);
                }
            }
            IDictionaryEnumerator sessionEnumerator = sessionIDCuids.GetEnumerator();
            while (sessionEnumerator.MoveNext())
            {
                string sessionId = (string) sessionEnumerator.Key;
                if (GlabalShareTIDS.getCuid(sessionId) == cuid)
                {
                    sessionList.Add(sessionId);
                }
            }
            foreach (int tidKey in list)
            {
                tids.Remove(tidKey);
                tidCuids.Remove(tidKey);
            }
            foreach (string sessionKey in sessionList)
            {
                sessionIDCuids.Remove(sessionKey);
            }
            }
        }
        /// <summary>
        /// 获取RootTid
        /// </summary>
        /// <param name="tid">线程ID</param>
        /// <returns>根线程ID</returns>
        private static int innerGetRootTid(int tid)
        {
            // Follows parent links until a thread maps to itself: with 7→5 and 5→5, getRootTid(7)
            // returns 5. The unboxing cast throws for a tid that was never registered.
            int parentTid = (int) tids[tid];
            if (tid != parentTid)
            {
                return getRootTid(parentTid);
            }
            return tid;
        }
        /// <summary>
        /// 获取RootTid
        /// </summary>
        /// <param name="tid">线程ID</param>
        /// <returns>根线程ID</returns>
        private static int getRootTid(int tid)
        {
            return innerGetRootTid(tid);
        }
        static GlabalShareTIDS()
        {
            SC = new GlabalShareTIDS();
        }
    }
}
