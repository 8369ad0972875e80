using System.Data;
using System.Data.SqlClient;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// Queries of the account database over SqlClient.
    /// </summary>
    public sealed class DataProcessor
    {
        private DataProcessor()
        {
        }

        public static DataTable QueryForDataTable(string sql, string connectionString)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connectionString))
            {
                adapter.Fill(table);
            }
            return table;
        }
    }
}
