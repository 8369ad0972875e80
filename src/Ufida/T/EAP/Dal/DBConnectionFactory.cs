using System.Data.Common;
using Ufida.T.EAP.Dict;

namespace Ufida.T.EAP.Dal
{
    /// <summary>
    /// Connections and data adapters on a data source of DataBaseConfig.xml (see DBSessionFactory).
    /// </summary>
    public static class DBConnectionFactory
    {
        /// <summary>
        /// A connection on the named data source (e.g. "UFTSystem"), not yet open.
        /// </summary>
        public static DbConnection getConnection(string dsName)
        {
            return DBSessionFactory.getDBSession(dsName).createConnection();
        }

        /// <summary>
        /// A data adapter of the named data source's provider.
        /// </summary>
        public static DbDataAdapter getDataAdapter(string dsName)
        {
            return DBSessionFactory.getDBSession(dsName).createDataAdapter();
        }

        /// <summary>
        /// The kind of database server of the named data source, by its provider.
        /// </summary>
        public static DBType getDBTypeByDsName(string dsName)
        {
            string provider = DBSessionFactory.getDBSession(dsName).Provider;
            return provider.IndexOf("Oracle", System.StringComparison.OrdinalIgnoreCase) >= 0 ? DBType.ORACLE : DBType.SQLSERVER;
        }

        /// <summary>
        /// Whether statements must run on the master database: the installation names a
        /// "UFTSystem_Master" data source beside the system database.
        /// </summary>
        public static bool IsNeedForceExecSqlOnMaster()
        {
            return DBSessionFactory.hasDataSource("UFTSystem_Master");
        }
    }
}
