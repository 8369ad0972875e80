using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Ufida.T.EAP.Dal;

namespace Ufida.T.DB.Military
{
    /// <summary>
    /// Statements on the databases: queries of the system database with their values bound, and
    /// stored procedures of the current account's.
    /// </summary>
    public class Access
    {
        private const string SystemDataSource = "UFTSystem";

        /// <summary>
        /// Runs the query of the system database; each "column = ?" takes the value of that
        /// column's name.
        /// </summary>
        public static DataTable GetDataTable(SortedDictionary<string, object> values, string sql)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            string bound = Regex.Replace(sql, @"(\w+)\s*=\s*\?", match =>
            {
                string name = "@" + match.Groups[1].Value;
                if (parameters.All(p => p.ParameterName != name))
                {
                    parameters.Add(new SqlParameter(name, values[match.Groups[1].Value]));
                }
                return match.Groups[1].Value + " = " + name;
            });
            return DBSessionFactory.getDBSession(SystemDataSource).findDataTable(bound, parameters.ToArray());
        }

        /// <summary>
        /// Runs the stored procedure of the current account with the named values.
        /// </summary>
        public void ExecStoreProcedure(string name, PropertyList values)
        {
            string arguments = string.Join(", ", values.Select(v => "@" + v.Key + "=@" + v.Key));
            IDataParameter[] parameters = values.Select(v => (IDataParameter)new SqlParameter("@" + v.Key, v.Value ?? DBNull.Value)).ToArray();
            DBSessionFactory.getDBSession().executeNonQuery("EXEC " + name + " " + arguments, parameters);
        }
    }
}
