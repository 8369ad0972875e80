/*
 * Keeps a static registry of open database connections and transactions, keyed by thread id from
 * AppGlobal.getTid(). Lookups read the two hashtables without locking, while removal and clearing
 * lock on the type. Entries are dropped from the tables, not closed.
 */
using System.Data.Common;
using System.Collections;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// 保证整个系统中不会开启多个事务和多个数据库连接.
    /// </summary>
    public sealed class SqlConnectionRegisterCenter
    {
        private static readonly ILog Log = LogFactory.getLog(typeof(SqlConnectionRegisterCenter));

        /// <summary>
        /// 连接字典，每一个线程开启只能开启一个Connection.
        /// </summary>
        private static Hashtable conns = new Hashtable();

        /// <summary>
        /// 事务字典，每一个线程开启只能开启一个Transaction.
        /// </summary>
        private static Hashtable trans = new Hashtable();


        private static SqlConnectionRegisterCenter RC = null;

        /// <summary>
        /// 线程不安全
        /// </summary>
        private SqlConnectionRegisterCenter()
        {
        }

        /// <summary>
        /// 得到线程连接，如果该线程没有开启任何事物时为null.
        /// </summary>
        /// <param name="tid">线程ID.</param>
        /// <returns></returns>
        public static DbConnection getSqlConntion(int tid)
        {
            // An unregistered id returns null. The boxed int key has to match the key used when
            // the entry was added.
            return (DbConnection)conns[tid];
        }

        /// <summary>
        /// 得到线程事务，如果该线程没有开启任何事物时为null.
        /// </summary>
        /// <param name="tid">线程ID.</param>
        /// <returns></returns>
        public static DbTransaction getSqlTransaction(int tid)
        {
            return (DbTransaction)trans[tid];
        }

        /// <summary>
        /// 得到线程连接.
        /// </summary>
        /// <returns></returns>
        public static DbConnection getSqlConntion()
        {
            return getSqlConntion(AppGlobal.getTid());
        }

        /// <summary>
        /// 得到事务所在的连接.
        /// </summary>
        /// <returns></returns>
        public static DbConnection getSqlConntion(string ds)
        {
            // Looks up the transaction by the string ds, so only transactions stored under that
            // string key are found, not those keyed by thread id.
            lock (typeof(SqlConnectionRegisterCenter))

            {
                DbTransaction ts = (DbTransaction)trans[ds];
                // With no transaction registered, EAPConnectException is thrown carrying ds.
                if (ts == null)
                {
                    //LOC_BBFCC2D000100022 获取SQL连接失败，事务为空
                    throw new EAPConnectException(ResManager.LoadKDString("LOC_BBFCC2D000100022", "获取SQL连接失败，事务为空", ErrorSourceType.UBFAOP, null),new object[] { ds });
                }
                // Returns the connection the transaction belongs to.
                return ts.Connection;
            }
        }

        /// <summary>
        /// 得到线程事务.
        /// </summary>
        /// <returns></returns>
        public static DbTransaction getSqlTransaction()
        {
            return getSqlTransaction(AppGlobal.getTid());
        }

        /// <summary>
        /// 释放当前线程数据库连接和事务.
        /// </summary>
        /// <param name="tid">线程ID.</param>
        public static void unRegister(int tid)
        {
            // Removes both entries for the id; an id with no entries is a no-op. Neither the
            // connection nor the transaction is closed.
            lock (typeof(SqlConnectionRegisterCenter))
            {
                conns.Remove(tid);
                trans.Remove(tid);
            }
        }

        /// <summary>
        /// 清空系统数据库连接和事务缓存.
        /// 此方法在开启应用服务器时调用.
        /// </summary>
        public static void releaseAll()
        {
            // Clears both tables together under the same lock as unRegister.
            lock (typeof(SqlConnectionRegisterCenter))
            {
                conns.Clear();
                trans.Clear();
            }
        }
    }
}
