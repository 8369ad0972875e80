using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// Commands of the portal's data access classes on the account database (connection string
    /// "Account", over its provider, SqlClient when it names none); values go as parameters @p0, @p1, ….
    /// </summary>
    internal static class PortalDB
    {
        public static DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (DbConnection connection = Open())
            using (DbDataAdapter adapter = Factory().CreateDataAdapter())
            {
                adapter.SelectCommand = Command(connection, sql, values);
                adapter.Fill(table);
            }
            return table;
        }

        public static int Execute(string sql, params object[] values)
        {
            using (DbConnection connection = Open())
            {
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        private static DbCommand Command(DbConnection connection, string sql, object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static ConnectionStringSettings Setting()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Account"];
            if (setting == null)
            {
                throw new InvalidOperationException("No Account connection string is configured.");
            }
            return setting;
        }

        private static DbProviderFactory Factory()
        {
            string provider = Setting().ProviderName;
            return DbProviderFactories.GetFactory(string.IsNullOrEmpty(provider) ? "System.Data.SqlClient" : provider);
        }

        private static DbConnection Open()
        {
            DbConnection connection = Factory().CreateConnection();
            connection.ConnectionString = Setting().ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Each row as an array of its values.
        /// </summary>
        public static List<Array> Rows(DataTable table)
        {
            List<Array> rows = new List<Array>();
            foreach (DataRow row in table.Rows)
            {
                rows.Add(row.ItemArray);
            }
            return rows;
        }
    }
}
