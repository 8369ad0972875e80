/*
 * Runs single SQL statements against two databases through the platform's DBSession API: the
 * user-control database and the business database. Each public method gets a fresh session from a
 * private helper, which picks the factory's default source or a named one. It runs one statement
 * and closes the session in a finally block. Write methods wrap the statement in a transaction
 * that commits on success, or rolls back and rethrows on failure. Query methods return a DataTable
 * without a transaction, and no session is shared between calls.
 */
using Ufida.T.EAP.Dal;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    //平台DB操作工具类
    public class DBOperateUtility
    {
        #region 用户控制层
        /// <summary>
        /// 执行用户控制层数据库
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="sql"></param>
        public static void ExecuteNoQueryByUserCtrl(string dataSource, string sql)
        {
            // The session is fetched before the try, so if no session can be obtained the
            // exception propagates with no rollback or close attempted.
            DBSession session = GetUserCtrlDBSession(dataSource);
            try
            {
                // Commit is reached only if executeNonQuery returns normally, so a failing
                // statement never leaves partial changes committed.
                session.beginTransaction();
                session.executeNonQuery(sql);
                session.commit();
            }
            catch (Exception e)
            {

                // Rollback undoes the open transaction before the exception goes back to the
                // caller.
                session.rollback();
                throw e;
            }
            finally
            {
                // Close runs after both commit and rollback, so every call releases the session it
                // opened.
                session.close();
            }
        }
        /// <summary>
        /// Same transactional flow as the overload above, but values travel in paramArr instead of
        /// being embedded in the SQL text.
        /// </summary>
        public static void ExecuteNoQueryByUserCtrl(string dataSource, string sql, SqlParameter[] paramArr)
        {
            DBSession session = GetUserCtrlDBSession(dataSource);
            try
            {
                session.beginTransaction();
                session.executeNonQuery(sql, paramArr);
                session.commit();
            }
            catch (Exception e)
            {
                session.rollback();
                throw e;
            }
            finally
            {
                session.close();
            }
        }
        public static DataTable FindDataTableByUserCtrl(string dataSource, string sql)
        {
            // dt stays null only when findDataTable throws, and then the method rethrows instead
            // of returning.
            DataTable dt = null;
            DBSession session = GetUserCtrlDBSession(dataSource);
            try
            {
                dt = session.findDataTable(sql);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                session.close();
            }
            return dt;
        }
        #endregion

        #region 业务数据库
        /// <summary>
        /// 执行数据库
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="sql"></param>
        public static void ExecuteNoQuery(string dataSource, string sql)
        {

            // Mirrors the user-control write, but the session comes from the business-database
            // factory methods.
            DBSession session = GetDBSession(dataSource);
            try
            {
                session.beginTransaction();
                session.executeNonQuery(sql);
                session.commit();
            }
            catch (Exception e)
            {

                session.rollback();
                throw e;
            }
            finally
            {
                session.close();
            }
        }
        public static void ExecuteNoQuery(string dataSource, string sql, SqlParameter[] paramArr)
        {
            DBSession session = GetDBSession(dataSource);
            try
            {
                session.beginTransaction();
                session.executeNonQuery(sql, paramArr);
                session.commit();
            }
            catch (Exception e)
            {
                session.rollback();
                throw e;
            }
            finally
            {
                session.close();
            }
        }
        /// <summary>
        /// Like the user-control query, this one begins no transaction and closes its session
        /// before the table is returned.
        /// </summary>
        public static DataTable FindDataTable(string dataSource, string sql)
        {
            DBSession session = GetDBSession(dataSource);
            try
            {
                return session.findDataTable(sql);
            }
            finally
            {
                session.close();
            }
        }
        #endregion

        /// <summary>
        /// A null or empty dataSource selects the factory's default user-control session; any other
        /// value names the source to open.
        /// </summary>
        private static DBSession GetUserCtrlDBSession(string dataSource)
        {
            DBSession session = null;
            if (string.IsNullOrEmpty(dataSource))
            {
                session = DBSessionFactory.getUserCtrlTranSession();
            }
            else
            {
                session = DBSessionFactory.getUserCtrlTranSession(dataSource);
            }
            return session;
        }
        /// <summary>
        /// Same selection rule as above: null or empty uses the default business session, otherwise
        /// the named source.
        /// </summary>
        private static DBSession GetDBSession(string dataSource)
        {
            DBSession session = null;
            if (string.IsNullOrEmpty(dataSource))
            {
                session = DBSessionFactory.getDBSession();
            }
            else
            {
                session = DBSessionFactory.getDBSession(dataSource);
            }
            return session;
        }
    }
}
