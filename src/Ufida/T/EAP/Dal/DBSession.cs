using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Ufida.T.EAP.Dal
{
    /// <summary>
    /// Commands on one account database. Each command opens its own connection.
    /// </summary>
    public class DBSession
    {
        private readonly string provider;
        private readonly string connectionString;

        public DBSession(string provider, string connectionString)
        {
            this.provider = provider;
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Runs a query and returns its rows.
        /// </summary>
        public DataTable findDataTable(string sql)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            DataTable table = new DataTable();
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                AddParameters(command, null);
                using (DbDataAdapter adapter = factory.CreateDataAdapter())
                {
                    adapter.SelectCommand = command;
                    adapter.Fill(table);
                }
            }
            return table;
        }

        private readonly List<IDataParameter> parameters = new List<IDataParameter>();

        /// <summary>
        /// Adds a parameter (e.g. @code) that every later command of the session is given.
        /// </summary>
        public void addParamenter(IDataParameter parameter)
        {
            parameters.Add(parameter);
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it affected.
        /// </summary>
        public int executeNonQuery(string sql)
        {
            return Execute(sql, null, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs a query and returns the first column of its first row (null when it has none).
        /// Callers pass false for the flag.
        /// </summary>
        public object executeScalar(string sql, bool isCache)
        {
            return executeScalar(sql, null, isCache);
        }

        /// <summary>
        /// The same with parameters of this command only, besides those of the session.
        /// </summary>
        public object executeScalar(string sql, IDataParameter[] commandParameters, bool isCache)
        {
            return Execute(sql, commandParameters, command => command.ExecuteScalar());
        }

        /// <summary>
        /// Runs a statement with parameters of this command only, besides those of the session.
        /// </summary>
        public int executeNonQuery(string sql, IDataParameter[] commandParameters)
        {
            return Execute(sql, commandParameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs a query with parameters of this command only, besides those of the session, and
        /// returns its rows.
        /// </summary>
        public DataTable findDataTable(string sql, IDataParameter[] commandParameters)
        {
            return Execute(sql, commandParameters, command =>
            {
                DataTable table = new DataTable();
                using (IDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            });
        }

        /// <summary>
        /// The first column of the first row of a query, or null when it has none.
        /// </summary>
        public object findValue(string sql)
        {
            object value = executeScalar(sql, false);
            return value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// The number of rows of the table that meet the condition.
        /// </summary>
        public int getCount(string tableName, string where)
        {
            return Convert.ToInt32(findValue("SELECT COUNT(*) FROM " + tableName + (string.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where)));
        }

        private T Execute<T>(string sql, IDataParameter[] commandParameters, Func<DbCommand, T> run)
        {
            if (connection != null)
            {
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.Transaction = transaction;
                AddParameters(command, commandParameters);
                return run(command);
            }
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                AddParameters(command, commandParameters);
                return run(command);
            }
        }

        private DbConnection connection;
        private DbTransaction transaction;

        /// <summary>
        /// The ADO.NET provider's invariant name of the session's database.
        /// </summary>
        public string Provider
        {
            get { return provider; }
        }

        /// <summary>
        /// A new connection on the session's database, not yet open: its user opens and closes it.
        /// </summary>
        public DbConnection createConnection()
        {
            DbConnection created = DbProviderFactories.GetFactory(provider).CreateConnection();
            created.ConnectionString = connectionString;
            return created;
        }

        /// <summary>
        /// A data adapter of the session's provider, without commands.
        /// </summary>
        public DbDataAdapter createDataAdapter()
        {
            return DbProviderFactories.GetFactory(provider).CreateDataAdapter();
        }

        /// <summary>
        /// Opens the session's connection and begins a transaction on it: the statements that
        /// follow run in it until commit or rollback; close releases the connection.
        /// </summary>
        public void beginTransaction()
        {
            connection = DbProviderFactories.GetFactory(provider).CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            transaction = connection.BeginTransaction();
        }

        public void commit()
        {
            transaction.Commit();
            transaction = null;
        }

        public void rollback()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction = null;
            }
        }

        public void close()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        /// <summary>
        /// Gives the command copies of the session's parameters and the given ones: a parameter
        /// object can belong to one command only.
        /// </summary>
        private void AddParameters(DbCommand command, IDataParameter[] commandParameters)
        {
            foreach (IDataParameter given in commandParameters == null ? parameters : parameters.Concat(commandParameters))
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = given.ParameterName;
                parameter.DbType = given.DbType;
                parameter.Value = given.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
        }
    }
}
