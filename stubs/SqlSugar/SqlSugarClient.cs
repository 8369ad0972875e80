// Replacement for SqlSugar (no registry serves it): a client over one ADO.NET connection of the
// configured database type; Ado.ExecuteCommand runs a statement with its parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Npgsql;

namespace SqlSugar
{
    public enum DbType
    {
        MySql,
        SqlServer,
        Sqlite,
        Oracle,
        PostgreSQL
    }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }

        public DbType DbType { get; set; }

        /// <summary>
        /// True: the connection is opened for each command and closed after it.
        /// </summary>
        public bool IsAutoCloseConnection { get; set; }
    }

    public class SugarParameter
    {
        public SugarParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public class SqlSugarClient : IDisposable
    {
        public SqlSugarClient(ConnectionConfig config)
        {
            Ado = new AdoProvider(config);
        }

        public AdoProvider Ado { get; private set; }

        public void Dispose()
        {
            Ado.Close();
        }
    }

    public class AdoProvider
    {
        private readonly ConnectionConfig config;
        private DbConnection connection;

        internal AdoProvider(ConnectionConfig config)
        {
            this.config = config;
        }

        /// <summary>
        /// Runs the statement; parameters bind to @name in the text. Returns the rows affected.
        /// </summary>
        public int ExecuteCommand(string sql, List<SugarParameter> parameters)
        {
            if (connection == null)
            {
                connection = Connect();
            }
            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (SugarParameter parameter in parameters ?? new List<SugarParameter>())
                    {
                        DbParameter p = command.CreateParameter();
                        p.ParameterName = "@" + parameter.ParameterName.TrimStart('@');
                        p.Value = parameter.Value ?? DBNull.Value;
                        command.Parameters.Add(p);
                    }
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (config.IsAutoCloseConnection)
                {
                    Close();
                }
            }
        }

        internal void Close()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        private DbConnection Connect()
        {
            switch (config.DbType)
            {
                case DbType.PostgreSQL:
                    return new NpgsqlConnection(config.ConnectionString);
                case DbType.SqlServer:
                    return new SqlConnection(config.ConnectionString);
                default:
                    throw new NotSupportedException("SqlSugar stand-in: no provider for " + config.DbType);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public string ColumnName { get; set; }
    }
}
