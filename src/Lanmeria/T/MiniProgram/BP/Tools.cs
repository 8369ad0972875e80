using System;
using System.Data;
using System.Globalization;
using Ufida.T.EAP.Dal;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 小程序业务单元的公用方法: SQL 文本的转义、按参数查询当前账套、读取数据行的值。
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 转义拼进 SQL 字符串常量的值: 单引号成对；null 为空串。
        /// </summary>
        public static string SqlReplace(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 在当前账套的数据库上按参数执行查询
        /// </summary>
        public static DataTable FindDataTable(string sql, params IDataParameter[] parameters)
        {
            DBSession session = DBSessionFactory.getDBSession();
            if (parameters != null)
            {
                foreach (IDataParameter parameter in parameters)
                {
                    session.addParamenter(parameter);
                }
            }
            return session.findDataTable(sql);
        }

        /// <summary>
        /// 表不为空且有行
        /// </summary>
        public static bool HasDataInDataTable(DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }

        /// <summary>
        /// 列的文本值; 列不存在或为 DBNull 时为空串
        /// </summary>
        public static string GetDataRowString(DataRow row, string column)
        {
            object value = Value(row, column);
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 列的整数值; 读不出时为 0
        /// </summary>
        public static int GetDataRowInt(DataRow row, string column)
        {
            int result;
            return int.TryParse(GetDataRowString(row, column), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>
        /// 列的数值; 读不出时为 0
        /// </summary>
        public static decimal GetDataRowDecimal(DataRow row, string column)
        {
            decimal result;
            return decimal.TryParse(GetDataRowString(row, column), NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0m;
        }

        /// <summary>
        /// 列的布尔值 (bit 列, 或 1/0、true/false); 读不出时为给定的默认值
        /// </summary>
        public static bool GetDataRowBool(DataRow row, string column, bool defaultValue)
        {
            string text = GetDataRowString(row, column).Trim();
            bool result;
            if (bool.TryParse(text, out result))
            {
                return result;
            }
            if (text == "1")
            {
                return true;
            }
            return text == "0" ? false : defaultValue;
        }

        private static object Value(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
            {
                return null;
            }
            return row[column];
        }
    }
}
