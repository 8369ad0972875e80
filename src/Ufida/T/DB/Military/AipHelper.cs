using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.Logging;

namespace Ufida.T.DB.Military
{
    /// <summary>
    /// The SQL analysis of the cloud: whole queries of the system database, with their execution
    /// plans logged, while the setting AipAnalyze is true.
    /// </summary>
    public static class AipHelper
    {
        private const string SystemDataSource = "UFTSystem";

        private static readonly ILog log = LogFactory.GetLogger("AipHelper");

        public static bool IsAnalyze()
        {
            return "true".Equals(System.Configuration.ConfigurationManager.AppSettings["AipAnalyze"], StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Runs the query with its named values (@name); the last argument is the query's
        /// transaction, none when null.
        /// </summary>
        public static DataSet CloudExcuteDataSet(string sql, IDictionary<string, object> values, object transaction)
        {
            IDataParameter[] parameters = values.Select(v => (IDataParameter)new SqlParameter("@" + v.Key, v.Value)).ToArray();
            DataSet result = new DataSet();
            result.Tables.Add(DBSessionFactory.getDBSession(SystemDataSource).findDataTable(sql, parameters));
            return result;
        }

        public static void PrintSqlExecutionPlan(string sql, string context)
        {
            log.Info(context + " SQL: " + sql);
        }
    }
}
