using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// Commands on the data warehouse database (connection string "DWDB") over SqlClient. The
    /// parameters set with SetParam go with the next command created; a query's rows are then
    /// read one at a time with ReadSave and GetValue. Without AutoSubmit the commands run in a
    /// transaction that Submit commits.
    /// </summary>
    public class DWDBHelper : IDisposable
    {
        private readonly List<SqlParameter> pending = new List<SqlParameter>();
        private SqlConnection connection;
        private SqlTransaction transaction;
        private SqlCommand command;
        private DataTable rows;
        private int row = -1;
        private bool autoSubmit = true;

        public bool AutoSubmit
        {
            get { return autoSubmit; }
            set { autoSubmit = value; }
        }

        /// <summary>
        /// Adds a parameter for the next command and returns its name to put in the SQL.
        /// </summary>
        public string SetParam(string name, DbType type, object value)
        {
            SqlParameter parameter = new SqlParameter("@" + name, value ?? DBNull.Value);
            parameter.DbType = type == DbType.Object ? DbType.Binary : type;
            pending.Add(parameter);
            return parameter.ParameterName;
        }

        public IDisposable CreateCommand(string sql)
        {
            Open();
            command = new SqlCommand(sql, connection, transaction);
            command.Parameters.AddRange(pending.ToArray());
            pending.Clear();
            rows = null;
            row = -1;
            return command;
        }

        /// <summary>
        /// Runs the command as a query and returns its number of rows.
        /// </summary>
        public int Query()
        {
            rows = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                adapter.Fill(rows);
            }
            row = -1;
            return rows.Rows.Count;
        }

        /// <summary>
        /// Moves to the next row of the query: 1 when there is one, else 0.
        /// </summary>
        public int ReadSave()
        {
            if (rows == null || row + 1 >= rows.Rows.Count)
            {
                return 0;
            }
            row++;
            return 1;
        }

        public void GetValue<T>(string column, out T value)
        {
            object cell = rows.Rows[row][column];
            value = cell == DBNull.Value ? default(T) : (T)cell;
        }

        public int ExecNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public void Submit()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction = null;
            }
        }

        public void Dispose()
        {
            if (transaction != null)
            {
                transaction.Rollback();
            }
            if (connection != null)
            {
                connection.Dispose();
            }
        }

        private void Open()
        {
            if (connection == null)
            {
                ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["DWDB"];
                if (setting == null)
                {
                    throw new InvalidOperationException("No DWDB connection string is configured.");
                }
                connection = new SqlConnection(setting.ConnectionString);
                connection.Open();
            }
            if (!autoSubmit && transaction == null)
            {
                transaction = connection.BeginTransaction();
            }
        }
    }
}
