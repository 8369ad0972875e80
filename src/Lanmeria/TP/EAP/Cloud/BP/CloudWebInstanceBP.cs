using System.Data;
using System.Data.SqlClient;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Dal;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The web instances (address and port) serving each data source and the cloud organisation
    /// they serve: rows of CloudWebInstance in the system database.
    /// </summary>
    public class CloudWebInstanceBP
    {
        private const string SystemDataSource = "UFTSystem";

        /// <summary>
        /// The instance, null when none is recorded.
        /// </summary>
        public WebInstanceDTO GetWebInfoDTO(string dataSource, string serviceIp, int servicePort)
        {
            DataTable table = DBSessionFactory.getDBSession(SystemDataSource).findDataTable(
                "select OrgId from CloudWebInstance where DataSource=@dataSource and ServiceIp=@serviceIp and ServicePort=@servicePort",
                Parameters(dataSource, serviceIp, servicePort, null));
            if (table.Rows.Count == 0)
            {
                return null;
            }
            return new WebInstanceDTO { DataSource = dataSource, ServiceIp = serviceIp, ServicePort = servicePort, OrgId = table.Rows[0]["OrgId"] as string };
        }

        public void UpdateWebInfoDTO(string dataSource, WebInstanceDTO dto)
        {
            DBSessionFactory.getDBSession(SystemDataSource).executeNonQuery(
                "update CloudWebInstance set OrgId=@orgId where DataSource=@dataSource and ServiceIp=@serviceIp and ServicePort=@servicePort",
                Parameters(dataSource, dto.ServiceIp, dto.ServicePort, dto.OrgId));
        }

        private static IDataParameter[] Parameters(string dataSource, string serviceIp, int servicePort, string orgId)
        {
            return new IDataParameter[]
            {
                new SqlParameter("@dataSource", dataSource), new SqlParameter("@serviceIp", serviceIp),
                new SqlParameter("@servicePort", servicePort), new SqlParameter("@orgId", (object)orgId ?? System.DBNull.Value)
            };
        }
    }
}
