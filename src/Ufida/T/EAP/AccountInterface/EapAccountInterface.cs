using System;
using System.Data;
using System.Data.SqlClient;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.Kernel;

namespace Ufida.T.EAP.AccountInterface
{
    /// <summary>
    /// The accounts of the installation and their data sources: rows (ID, DsName, SubscriberID,
    /// CloudOrganizationID, OpenCloudAppState) of EAP_Account in the system database.
    /// </summary>
    public class EapAccountInterface
    {
        private const string SystemDataSource = "UFTSystem";

        /// <summary>
        /// The data source and its account, null when no account has it.
        /// </summary>
        public DataSourceDTO GetDataSourceInfo(string dataSource)
        {
            DataRow row = Find("DsName=@value", dataSource);
            return row == null ? null : new DataSourceDTO { AccountID = Convert.ToString(row["ID"]), DataCenterID = Convert.ToString(row["DsName"]) };
        }

        /// <summary>
        /// The account's main data source, null when there is no such account.
        /// </summary>
        public DataSourceDTO FindMainDataSourceDTOByAccountId(string accountId)
        {
            DataRow row = Find("ID=@value", accountId);
            return row == null ? null : new DataSourceDTO { AccountID = accountId, DataCenterID = Convert.ToString(row["DsName"]) };
        }

        /// <summary>
        /// The account, null when there is none.
        /// </summary>
        public AccountStruct GetAccount(string accountId)
        {
            DataRow row = Find("ID=@value", accountId);
            if (row == null)
            {
                return null;
            }
            return new AccountStruct
            {
                AccountID = accountId,
                SubscriberID = Convert.ToString(row["SubscriberID"]),
                CloudOrganizationID = Convert.ToString(row["CloudOrganizationID"]),
                OpenCloudAppState = row["OpenCloudAppState"] == DBNull.Value ? 0 : Convert.ToInt32(row["OpenCloudAppState"])
            };
        }

        private static DataRow Find(string condition, string value)
        {
            DataTable table = DBSessionFactory.getDBSession(SystemDataSource).findDataTable(
                "select ID, DsName, SubscriberID, CloudOrganizationID, OpenCloudAppState from EAP_Account where " + condition,
                new IDataParameter[] { new SqlParameter("@value", value) });
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }
    }
}
