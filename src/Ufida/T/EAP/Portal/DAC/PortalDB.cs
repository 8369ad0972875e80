using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// Commands of the portal's data access classes on the account database (connection string
    /// "Account") over SqlClient; values go as parameters @p0, @p1, ….
    /// </summary>
    internal static class PortalDB
    {
        public static DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = Open())
            using (SqlDataAdapter adapter = new SqlDataAdapter(Command(connection, sql, values)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public static int Execute(string sql, params object[] values)
        {
            using (SqlConnection connection = Open())
            {
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        private static SqlCommand Command(SqlConnection connection, string sql, object[] values)
        {
            SqlCommand command = new SqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        private static SqlConnection Open()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Account"];
            if (setting == null)
            {
                throw new InvalidOperationException("No Account connection string is configured.");
            }
            SqlConnection connection = new SqlConnection(setting.ConnectionString);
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
