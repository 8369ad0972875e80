using System.Data;
using System.Data.SqlClient;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Dal;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The cloud settings of the installation: rows (ClassName, Name, Description, Value) of
    /// CloudGlobalSetting in the system database.
    /// </summary>
    public class CloudGlobalSettingBP
    {
        private const string SystemDataSource = "UFTSystem";

        /// <summary>
        /// The setting of this name, null when there is none.
        /// </summary>
        public CloudGlobalSettingDTO GetDTOByName(string name)
        {
            DataTable table = DBSessionFactory.getDBSession(SystemDataSource).findDataTable(
                "select ClassName, Name, Description, Value from CloudGlobalSetting where Name=@name", new IDataParameter[] { new SqlParameter("@name", name) });
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return new CloudGlobalSettingDTO
            {
                ClassName = row["ClassName"] as string,
                Name = row["Name"] as string,
                Description = row["Description"] as string,
                Value = row["Value"] as string
            };
        }

        public void Add(CloudGlobalSettingDTO dto)
        {
            DBSessionFactory.getDBSession(SystemDataSource).executeNonQuery(
                "insert into CloudGlobalSetting (ClassName, Name, Description, Value) values (@className, @name, @description, @value)", Parameters(dto));
        }

        public void Update(CloudGlobalSettingDTO dto)
        {
            DBSessionFactory.getDBSession(SystemDataSource).executeNonQuery(
                "update CloudGlobalSetting set ClassName=@className, Description=@description, Value=@value where Name=@name", Parameters(dto));
        }

        private static IDataParameter[] Parameters(CloudGlobalSettingDTO dto)
        {
            return new IDataParameter[]
            {
                new SqlParameter("@className", dto.ClassName), new SqlParameter("@name", dto.Name),
                new SqlParameter("@description", dto.Description), new SqlParameter("@value", dto.Value)
            };
        }
    }
}
