using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lanmeria.TP.EAP.Cloud.BE;
using Lanmeria.TP.EAP.Cloud.BP;
using Lanmeria.TP.EAP.Cloud.Common.Util;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Cache;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.MetaData;
using Ufida.T.EAP.MetaData.Common;
using Ufida.T.EAP.MetaDataCache;
using Xunit;

namespace Enterprise.Tests.Cloud
{
    /// <summary>
    /// The metadata of the partners' table AA_Partner (entity Partner): key ID, fields Code, Name
    /// and the creator's state, which is not sent.
    /// </summary>
    public class PartnerMetadata : IMetadata
    {
        public KeyStruct GetKeyStructByDataTable(string tableName)
        {
            DataTable structure = new DataTable(tableName);
            structure.Columns.AddRange(new[] { new DataColumn("ID"), new DataColumn("Code"), new DataColumn("Name"), new DataColumn("_StateCreator"), new DataColumn("PKID") });
            return tableName == "AA_Partner" ? new KeyStruct(new TableObjKey("Partner"), new Field("ID"), structure) : null;
        }

        public FieldCollection GetFieldsByKeyStruct(KeyStruct keyStruct)
        {
            return new FieldCollection(new[] { new Field("Code"), new Field("Name"), new Field("_StateCreator") });
        }
    }

    public class CloudBPTests : IDisposable
    {
        private const string Ds = "UFTData_test";

        /// <summary>
        /// The cloud platforms at the settings' address (App.config).
        /// </summary>
        private static readonly CloudPlatform.StandIn Platform = new CloudPlatform.StandIn(18093);

        private readonly UserSession.Registration session;

        /// <summary>
        /// Signed in to the account as user 7; the account's cloud organisation is 9001, switching
        /// (state 1), and its cloud apps are open; the platform gives the organisation its token.
        /// </summary>
        public CloudBPTests()
        {
            CloudBETests.Tables();
            CloudBETests.Sql("update eap_accinformation set value='9001' where name='CSPOrgId'",
                "update eap_accinformation set value='Change' where name='CSPOrgState'");
            Databases.System("insert into EAP_Account (ID, DsName, SubscriberID, CloudOrganizationID, OpenCloudAppState) values ('1', 'UFTData_test', 's1', '9001', 1)");
            Platform.Answers.Clear();
            lock (Platform.Calls)
            {
                Platform.Calls.Clear();
            }
            Platform.Answers["GetOrgAccessToken"] = "{\"code\":0,\"accessToken\":\"org-token\"}";
            UserSession user = new UserSession(Guid.NewGuid().ToString());
            user.setAttribute(global::Ufida.T.EAP.Aop.Spec.ISessionConsts.SESSION_USER, new UserInfo { UserID = "7", DataSource = Ds, AccountId = "1", IsLogin = true });
            session = user.Register();
        }

        public void Dispose()
        {
            session.Dispose();
        }

        private static Tuple<string, string, System.Collections.Specialized.NameValueCollection, string> Call(string name)
        {
            lock (Platform.Calls)
            {
                return Platform.Calls.LastOrDefault(c => c.Item1 == name);
            }
        }

        [Fact]
        public void OrganisationIsRegisteredByTheUsersTokenAndARefusalThrows()
        {
            Platform.Answers["RegistCloudOrg"] = "{\"code\":0,\"orgId\":\"9002\",\"orgName\":\"Acme\",\"userId\":\"c1\",\"userName\":\"Ann\",\"accessToken\":\"tk\",\"expiredTime\":1893456000,\"isAdministrator\":true}";
            Tuple<CloudAppDTO, CloudUserTokenDTO> org = new CloudBP().RegistTPlusCloudOrg(new CloudUserTokenDTO { cloudUserId = "c1", cloudAccessToken = "tk0" }, "Acme", "1");

            Assert.Equal(new object[] { "9002", "Acme", CloudAppStateEnum.Using }, new object[] { org.Item1.OrgId, org.Item1.OrgName, org.Item1.StateEnum });
            Assert.Equal(new object[] { "c1", "Ann", "tk", 1893456000L, true }, new object[] { org.Item2.cloudUserId, org.Item2.cloudUserName, org.Item2.cloudAccessToken, org.Item2.expiredTime, org.Item2.isAdministrator });
            var call = Call("RegistCloudOrg");
            Assert.Equal(new[] { "tk0", Ds }, new[] { call.Item3["AccessToken"], call.Item3["DataSource"] });
            Assert.Equal("{\"orgName\":\"Acme\",\"cloudUserId\":\"c1\",\"accountId\":\"1\"}", call.Item4);

            Platform.Answers["RegistCloudOrg"] = "{\"code\":11,\"message\":\"name taken\"}";
            BizException refused = Assert.Throws<BizException>(() => new CloudBP().RegistTPlusCloudOrg(new CloudUserTokenDTO(), "Acme", "1"));
            Assert.Equal(new[] { "11", "name taken" }, new[] { refused.Code, refused.Message });
        }

        [Fact]
        public void BoundUserTakesTheCloudUsersTokenAndPersonsAreListed()
        {
            Platform.Answers["GetCloudUserAccessToken"] = "{\"code\":0,\"accessToken\":\"user-token\"}";
            CollaborationAppBP bp = new CollaborationAppBP();
            bp.AddDTO(Ds, "7", "c1", "Ann");

            // On its first load the binding gets the cloud user's token from the platform, asked
            // with the organisation's token, and keeps it.
            CloudUserAppDTO ann = bp.GetDTOByTUserId(Ds, "7");
            Assert.Equal(new object[] { "c1", CloudBindStateEnum.Bind, "user-token" }, new object[] { ann.CloudUserId, ann.BindState, ann.CloudAccessToken });
            Assert.Equal("user-token", new CloudUserAppBE(Ds).GetDTOs("AppUserID='c1'")[0].EncryToken);
            Assert.Equal("org-token", Call("GetCloudUserAccessToken").Item3["AccessToken"]);
            Assert.Null(bp.GetDTOByTUserId(Ds, "5"));

            bp.AddDTOToPerson("8", "c2", "Bo");
            CloudUserAppDTO bo = bp.GetDTOsDicByAllPersonId()["8"];
            Assert.Equal(new object[] { "c2", CloudBindStateEnum.Joined, 1 }, new object[] { bo.CloudUserId, bo.BindState, bo.UserType });
            Assert.Equal(new[] { "c2" }, bp.GetJoinedCloudUserIds(Ds));
            Assert.Equal(new[] { "7" }, bp.GetDTOsByAllTUserId().Select(d => d.TUserId));
        }

        [Fact]
        public void SwitchingOrganisationInUseTurnsUsingAndSetsItsDataSourceOnThePlatform()
        {
            Platform.Answers["GetAdminUserList"] = "[{\"CloudUserId\":\"c1\"}]";
            Platform.Answers["GetPreProductCode"] = "{\"code\":0,\"preProductCode\":\"PP1\"}";
            Platform.Answers["SetDataSource"] = "{\"code\":0}";

            CloudAppDTO dto = new CloudAppBP().GetCloudAppDTO(Ds, true);

            Assert.Equal(new object[] { "9001", "2" }, new object[] { dto.OrgId, dto.State });
            Assert.Equal(CloudAppStateEnum.Using, new CloudAppBE(Ds).FindCloudAppDTO().StateEnum);
            var set = Call("SetDataSource");
            Assert.Contains("accessToken=org-token", set.Item2);
            Assert.Equal("{\"bizSetting\":{\"preProductCode\":\"PP1\",\"dataSourceAddress\":\"UFTData_test\"}}", set.Item4);
        }

        [Fact]
        public void PlatformStatesAreStoredAsTheAppsStatesAndAFailedSwitchThrows()
        {
            CloudAppBP bp = new CloudAppBP();
            Platform.Answers["GetCloudAppState"] = "{\"code\":0,\"state\":\"UserDisable\"}";
            bp.SyncCloudAppState(Ds);
            Assert.Equal(CloudAppStateEnum.Stop, new CloudAppBE(Ds).FindCloudAppDTO().StateEnum);
            Platform.Answers["GetCloudAppState"] = "{\"code\":0,\"state\":\"Exported\"}";
            bp.SyncCloudAppState(Ds);
            Assert.Equal(CloudAppStateEnum.Change, new CloudAppBE(Ds).FindCloudAppDTO().StateEnum);

            // The platform lists no administrator: the switch to in use is stored, and reported failed.
            Assert.Throws<BizException>(() => bp.UpdateCloudAppState(Ds, CloudAppStateEnum.Using));
            Assert.Throws<Exception>(() => bp.SaveCloudAppDTO(Ds, new CloudAppDTO { State = "0" }));
        }

        [Fact]
        public void DongleNumberGoesNowhereWithoutOrganisationsAndARefusedDongleBindsNoPartner()
        {
            new UploadDataToCloudBP("D-1").UploadData();
            Platform.Answers["GetPartnerBySn"] = "{\"code\":0,\"rowSet\":{\"rows\":[{\"code\":\"P1\",\"appKey\":\"12345678\",\"appSecret\":\"s\"}]}}";
            new CloudAppBP().UpLoadPartnerInfo("9001", "tk", "D-1");

            lock (Platform.Calls)
            {
                Assert.Equal(new[] { "GetPartnerBySn" }, Platform.Calls.Select(c => c.Item1));
                Assert.Equal("{\"dogNum\":\"D-1\"}", Platform.Calls[0].Item4);
            }
        }

        [Fact]
        public void CustomersSyncHandsOnTheLatestPkidAndSerialisesTheEntitysColumns()
        {
            CacheManagerBase.AddCache(CacheManager.CACHE_METADATA, new PartnerMetadata());
            DataTable partners = new PartnerMetadata().GetKeyStructByDataTable("AA_Partner").TableObj;
            partners.Rows.Add("1", "C1", "Ann", "x", "00000000000003");
            partners.Rows.Add("2", "C2", null, "x", "00000000000010");
            partners.Rows.Add("3", "C3", "Cy", "x", "00000000000009");
            partners.Rows.Add("4", "C4", "Di", "x", "00000000000004");
            partners.Rows.Add("5", "C5", "Ed", "x", "00000000000005");

            string latest = null;
            new SynchronizeHelper().Synchronize(new AccountStruct(), partners, "0", ts => latest = ts);
            Assert.Equal("00000000000010", latest);

            List<string> blocks = new TSerialize(2).SerializeToJson(partners, null);
            Assert.Equal("{\"orgid\":null,\"accountid\":null,\"customerlist\":[[\"1\",\"C1\",\"Ann\"],[\"2\",\"C2\",\"\"]]}", blocks[0]);
            // Every row goes in a block: full blocks, then the rest; a table smaller than a block is one block.
            Assert.Equal(3, blocks.Count);
            Assert.EndsWith("[[\"5\",\"C5\",\"Ed\"]]}", blocks[2]);
            Assert.Contains("[\"5\",\"C5\",\"Ed\"]", Assert.Single(new TSerialize(10).SerializeToJson(partners, null)));
            partners.TableName = "AA_Unknown";
            Assert.Null(new TSerialize(2).SerializeToJson(partners, null));
        }

        [Fact]
        public void PlatformClientsAskTheCoreServiceTheOpenPlatformAndTheCommunity()
        {
            Platform.Answers["GetPartnerCode"] = "{\"IsSuccess\":true,\"ErrorCode\":\"0\",\"Result\":{\"PartnerCode\":\"P1\"}}";
            Assert.Equal("P1", CSPHelper.GetParentPartnerCode("adm"));
            Assert.StartsWith("/core/Rest/Service/v1/Privilege/GetPartnerCode?accessToken=adm&timestamp=", Call("GetPartnerCode").Item2);
            Platform.Answers.Clear();
            Assert.Equal("", CSPHelper.GetParentPartnerCode("adm"));

            Platform.Answers["Query"] = "{\"rows\":[]}";
            PlatformOpenApiBP open = new PlatformOpenApiBP();
            Dictionary<string, object> values = new Dictionary<string, object> { { "a", 1 }, { "b", "x" } };
            Assert.Equal("{\"rows\":[]}", open.RequestPlatformOpenApi("http://127.0.0.1:18093/open/Query", new Dictionary<string, string> { { "appKey", "k" } }, values, RequestMethodEnum.Get));
            Assert.Equal(new[] { "/open/Query?a=1&b=x", "k" }, new[] { Call("Query").Item2, Call("Query").Item3["appKey"] });
            open.RequestPlatformOpenApi("http://127.0.0.1:18093/open/Query", null, values, RequestMethodEnum.Post);
            Assert.Equal("{\"a\":1,\"b\":\"x\"}", Call("Query").Item4);

            new CommunityInteractBP().GetTemplateInfo("12.3.0", "04", "acc", "1");
            var template = Call("GetOrgTemplateInfo");
            Assert.Equal("/biz/TpBusinessCenter.aspx?Action=GetOrgTemplateInfo", template.Item2);
            Assert.Equal("{\"account\":\"acc\",\"vNum\":\"1230\",\"type\":\"01\",\"industryType\":\"1\"}", template.Item4);
            Assert.Equal("None", template.Item3["Gateway-Statistics"]);
        }
    }
}
