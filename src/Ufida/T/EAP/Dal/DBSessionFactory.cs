using System;
using System.Data;
using System.Text;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Dal
{
    /// <summary>
    /// Hands out sessions on the account databases. Each data source (UserInfo.DataSource, e.g.
    /// "UFTData_demo") is a row of the application server's config/DataBaseConfig.xml: dsname,
    /// server, instance (the database), user and password (Base64 of its gb2312 bytes), and an
    /// optional provider, the ADO.NET provider's invariant name (SqlClient when none; another
    /// provider gets "Data Source=server").
    /// </summary>
    public static class DBSessionFactory
    {
        private const string SqlClient = "System.Data.SqlClient";

        /// <summary>
        /// A session on the database of the account the current user is signed in to.
        /// </summary>
        public static DBSession getDBSession()
        {
            UserInfo user = TPContext.Current.User;
            if (user == null || string.IsNullOrEmpty(user.DataSource))
            {
                throw new InvalidOperationException("No account is signed in.");
            }
            return getDBSession(user.DataSource);
        }

        /// <summary>
        /// A session on the database of the named data source (e.g. "UFTSystem").
        /// </summary>
        public static DBSession getDBSession(string dataSource)
        {
            DataRow row = FindDataSource(dataSource);
            string provider = Value(row, "provider") ?? SqlClient;
            if (provider != SqlClient)
            {
                return new DBSession(provider, "Data Source=" + Value(row, "server"));
            }
            string password = Value(row, "password");
            password = string.IsNullOrEmpty(password) ? "" : Encoding.GetEncoding("gb2312").GetString(Convert.FromBase64String(password));
            return new DBSession(provider, "Data Source=" + Value(row, "server") + ";Initial Catalog=" + Value(row, "instance")
                + ";User ID=" + Value(row, "user") + ";Password=" + password);
        }

        /// <summary>
        /// A session whose transaction the caller controls (beginTransaction, commit or rollback,
        /// close), on the current account's database or on the named data source.
        /// </summary>
        public static DBSession getUserCtrlTranSession()
        {
            return getDBSession();
        }

        public static DBSession getUserCtrlTranSession(string dataSource)
        {
            return getDBSession(dataSource);
        }

        /// <summary>
        /// Whether DataBaseConfig.xml names the data source.
        /// </summary>
        public static bool hasDataSource(string dsname)
        {
            try
            {
                FindDataSource(dsname);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private static DataRow FindDataSource(string dsname)
        {
            DataSet config = new DataSet();
            config.ReadXml(Constants.getAbsolutePath("/config/DataBaseConfig.xml"));
            foreach (DataTable table in config.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (string.Equals(Value(row, "dsname"), dsname, StringComparison.OrdinalIgnoreCase))
                    {
                        return row;
                    }
                }
            }
            throw new InvalidOperationException("DataBaseConfig.xml names no data source " + dsname + ".");
        }

        private static string Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] as string : null;
        }
    }
}
