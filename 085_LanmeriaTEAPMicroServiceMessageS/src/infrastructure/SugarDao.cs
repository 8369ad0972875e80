/*
 * Supplies SqlSugar clients for a PostgreSQL database. The uftsystem connection string is
 * decrypted with EncryptHelper.DecryptDES on first access and then cached, and each GetInstance
 * call returns a new client that closes its connection after every operation.
 */
using SqlSugar;
using System.Configuration;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.infrastructure
{
    public class SugarDao
    {
        private static string _connectionString;

        /// <summary>
        /// The private constructor leaves the static members as the only way to use the class.
        /// </summary>
        private SugarDao()
        {
        }

        public static string ConnectionString
        {
            get
            {
                if (_connectionString == null)
                {
                    _connectionString = EncryptHelper.DecryptDES(ConfigurationManager.ConnectionStrings["uftsystem"].ConnectionString,"CHANGEME");
                }
                return _connectionString;
            }
        }

        public static SqlSugarClient GetInstance()
        {
            return new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConnectionString,
                DbType = DbType.PostgreSQL,
                IsAutoCloseConnection = true
            });
        }
    }
}
