using System;
using System.Data;
using System.Data.SqlClient;
using Lanmeria.TP.EAP.Cloud.BE;
using Ufida.T.EAP.Dal;

namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The cloud app's constants and the account's answers it needs.
    /// </summary>
    public static class CloudCommon
    {
        /// <summary>
        /// The platform of the cloud app's errors.
        /// </summary>
        public const string confPFID = "Cloud";

        public const string Module_CollaborationApp_Pre = "CollaborationApp";

        /// <summary>
        /// The data source of an OEM installation, whose organisation names are kept as given.
        /// </summary>
        public const string OemDataSourceCode = "BOS";

        /// <summary>
        /// The host of this installation's users (0: its own).
        /// </summary>
        public const int UserHostId = 0;

        public const string UserTagName = "T";

        /// <summary>
        /// Whether this installation runs joined to the network manager (the setting NJMode), where
        /// the cloud app's state and name are not synchronised.
        /// </summary>
        public static bool IsCurrentNJMode
        {
            get { return "true".Equals(ConfigurationUtility.GetConfigValue("NJMode"), StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// The organisation name the account keeps.
        /// </summary>
        public static string GetOrgNameFromAccount(string dataSource)
        {
            return new AccountInfoBE().GetAccountInfoDTOByDataSource(dataSource).OrgName;
        }

        /// <summary>
        /// The person of the user (Eap_User.IdPerson), null when it has none.
        /// </summary>
        public static string GetPersonCodeByTUserId(string tUserId)
        {
            DataTable table = DBSessionFactory.getDBSession().findDataTable("select IdPerson from Eap_User where ID=@id", new IDataParameter[] { new SqlParameter("@id", tUserId) });
            return table.Rows.Count == 0 || table.Rows[0][0] == DBNull.Value ? null : table.Rows[0][0].ToString();
        }
    }
}
