using System;
using System.Collections.Generic;
using System.Linq;
using Lanmeria.TP.EAP.Cloud.BE;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.Domains;
using Xunit;

namespace Enterprise.Tests.Cloud
{
    /// <summary>
    /// The enumeration service of the tests' registry: the items of the cloud app's enumerations
    /// ("enumeration.code" → id).
    /// </summary>
    public class EnumItems : ServiceAnswers
    {
        public static readonly Dictionary<string, string> Ids = new Dictionary<string, string>
        {
            { "CloudAppEnum.iuapApp", "1" }, { "CloudAppAuthStateEnum.Obsoleted", "2" }, { "CloudAppAuthStateEnum.Bind", "3" },
            { "CloudAppEnum.BaiduMarketApp", "4" }, { "CloudAppAuthStateEnum.Joined", "5" }
        };

        public static EnumItem getEnumValue(string dataSource, string enumName, string code)
        {
            return new EnumItem { Id = Ids[enumName + "." + code] };
        }

        // The enumeration the card designer's enum item page (055) edits, and the items it adds.
        public static EnumObj Edited;
        public static readonly List<EnumItem> Added = new List<EnumItem>();

        public static EnumObj getEnumByName(string enumName)
        {
            return Edited;
        }

        public static EnumObj getEnumByEnumName(string enumName)
        {
            return Edited;
        }

        public static EnumObj getEnum(string enumId, bool useCache)
        {
            EnumObj copy = new EnumObj { Id = Edited.Id, Name = Edited.Name };
            foreach (EnumItem item in Edited.Items.Concat(Added))
            {
                copy.Items.Add(item);
            }
            return copy;
        }

        public static int GetMaxPosition(string enumId)
        {
            return Edited.Items.Max(i => i.Position);
        }

        public static string GetNewEnumCode(string enumId)
        {
            return "0" + (Edited.Items.Count + 1);
        }

        public static void addEnumValue(string enumId, EnumItem item)
        {
            Added.Add(item);
        }

        public static EnumItem getEnumValue(string enumName, string code, bool useCache)
        {
            EnumItem item = Added.Single(i => i.Code == code);
            return new EnumItem { Id = "new" + code, EnumId = Edited.Id, Code = item.Code, Name = item.Name };
        }
    }

    public class CloudBETests
    {
        private const string Ds = "UFTData_test";

        internal static void Sql(params string[] commands)
        {
            foreach (string sql in commands)
            {
                DBSessionFactory.getDBSession(Ds).executeNonQuery(sql);
            }
        }

        private static string Value(string name)
        {
            return DBSessionFactory.getDBSession(Ds).findDataTable("select value from eap_accinformation where name='" + name + "'").Rows[0][0].ToString();
        }

        public CloudBETests()
        {
            Tables();
        }

        /// <summary>
        /// The account's cloud rows (eap_accinformation, empty), its users 7 (an administrator of
        /// person 3) and person 8, the enumeration items and no mappings.
        /// </summary>
        internal static void Tables()
        {
            Databases.Account("insert into eap_accinformation (InfoId, name, value) values (1, 'CSPAccountId', ''), (2, 'CSPLastUpdateTime', ''), (3, 'CSPOrgId', ''), (4, 'CSPOrgKey', ''), (5, 'CSPOrgName', ''), (6, 'CSPOrgState', ''), (7, 'Other', 'x')",
                "insert into Eap_User (ID, isAdmin, isStoped, IdPerson) values (7, 1, 0, 3)",
                "insert into AA_Person (ID) values (8)",
                "insert into eap_EnumItem (ID, Code) values (1, 'iuapApp'), (2, 'Obsoleted'), (3, 'Bind'), (4, 'BaiduMarketApp'), (5, 'Joined')");
        }

        [Fact]
        public void CloudOrganisationIsWrittenReadAndCleared()
        {
            CloudAppBE be = new CloudAppBE(Ds);
            be.UpdateCloudAppDTO(new CloudAppDTO { OrgId = "9001", OrgKey = "k'1", OrgName = "O'Brien Ltd", OrgUniqueCode = "In01", StateEnum = CloudAppStateEnum.Using });

            CloudAppDTO dto = be.FindCloudAppDTO();
            Assert.Equal(new object[] { "9001", "k'1", "O'Brien Ltd", "In01", CloudAppStateEnum.Using },
                new object[] { dto.OrgId, dto.OrgKey, dto.OrgName, dto.OrgUniqueCode, dto.StateEnum });
            Assert.InRange(dto.LastUpdateTime, DateTime.Now.AddMinutes(-1), DateTime.Now);

            be.UpdateCloudAppDTO("New Name", CloudAppStateEnum.Stop, "In02");
            dto = be.FindCloudAppDTO();
            Assert.Equal(new object[] { "9001", "New Name", "In02", CloudAppStateEnum.Stop }, new object[] { dto.OrgId, dto.OrgName, dto.OrgUniqueCode, dto.StateEnum });

            // Cleared rows read as not authorised; the missing time is set to a day ago and stored.
            be.ClearCloudAppDTO();
            dto = be.FindCloudAppDTO();
            Assert.Equal(new object[] { "", "", CloudAppStateEnum.NoAuth }, new object[] { dto.OrgId, dto.OrgName, dto.StateEnum });
            Assert.InRange(dto.LastUpdateTime, DateTime.Now.AddDays(-1).AddMinutes(-1), DateTime.Now.AddDays(-1));
            Assert.Equal(dto.LastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss"), Value("CSPLastUpdateTime"));
            Assert.Equal("x", Value("Other"));
        }

        [Fact]
        public void StoredStateIsReadIgnoringCaseAndAnUnknownOneThrows()
        {
            CloudAppBE be = new CloudAppBE(Ds);
            Sql("update eap_accinformation set value='change' where name='CSPOrgState'",
                "update eap_accinformation set value='31/12/2024' where name='CSPLastUpdateTime'");
            CloudAppDTO dto = be.FindCloudAppDTO();
            Assert.Equal(CloudAppStateEnum.Change, dto.StateEnum);
            Assert.Equal(dto.LastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss"), Value("CSPLastUpdateTime"));

            be.UpdateCloudAppState(CloudAppStateEnum.UserDisable);
            Assert.Equal(CloudAppStateEnum.UserDisable, be.FindCloudAppDTO().StateEnum);
            Sql("update eap_accinformation set value='Gone' where name='CSPOrgState'");
            Assert.Throws<ArgumentException>(() => be.FindCloudAppDTO());
        }

        [Fact]
        public void UsersAndPersonsAreBoundToCloudUsers()
        {
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                CloudUserAppBE be = new CloudUserAppBE(Ds);
                be.AddDTO(new CloudUserAppDTO { TUserId = "7", EncryToken = "tok", CloudUserId = "c1", CloudUserName = "Ann", UserType = 0 });
                be.AddDTO(new CloudUserAppDTO { TUserId = "8", EncryToken = "", CloudUserId = "c2", CloudUserName = "Bo'b", UserType = 1 });
                be.AddDTO(new CloudUserAppDTO { TUserId = "5", EncryToken = "t5", CloudUserId = "c5", CloudUserName = "Nobody", UserType = 0 });

                // A binding whose user or person does not exist is not listed.
                List<CloudUserAppDTO> all = be.GetDTOs(null);
                Assert.Equal(new[] { "c1", "c2" }, all.Select(d => d.CloudUserId).OrderBy(id => id));
                CloudUserAppDTO ann = be.GetDTOs("AppUserName='Ann'")[0];
                Assert.Equal(new object[] { "7", "tok", CloudAppAuthStateEnum.Obsoleted, CloudAppEnum.iuapApp, 0 },
                    new object[] { ann.TUserId, ann.EncryToken, ann.AuthStateEnum, ann.CloudAppEnum, ann.UserType });
                Assert.Empty(ann.ChangedPropertys);
                Assert.Equal(1, be.GetDTOs("AppUserName='Bo''b'")[0].UserType);

                // Only the changed columns are written.
                DBSessionFactory.getDBSession(Ds).executeNonQuery("update Eap_CloudUserApp set AppUserName='Renamed' where AppUserID='c1'");
                ann.EncryToken = "tok2";
                be.UpdateDTO(ann);
                Assert.Equal(new[] { "tok2", "Renamed" }, new[] { be.GetDTOs("AppUserID='c1'")[0].EncryToken, be.GetDTOs("AppUserID='c1'")[0].CloudUserName });

                // Admin bindings: an active administrator with a person and a token.
                Assert.Equal("c1", Assert.Single(be.GetAdminDTOs(null)).CloudUserId);
                be.ClearAllToken();
                Assert.Empty(be.GetAdminDTOs(null));

                be.DeleteDTO(ann.Id);
                Assert.Equal("c2", Assert.Single(be.GetDTOs(null)).CloudUserId);
            }
        }

        [Fact]
        public void CloudSettingsAreReadFromCloudConfig()
        {
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                ConfigManager config = ConfigManager.GetInstance();
                Assert.Equal("http://127.0.0.1/", config.GetConfigItem(" SYNCHRONIZE "));
                Assert.Equal("", config.GetConfigItem("Missing"));
            }
        }
    }
}
