using System;
using System.Collections.Generic;
using System.Data;
using Lanmeria.TP.EAP.Cloud.DTO.Common;
using Lanmeria.TP.EAP.Cloud.Interface;
using Ufida.T.CloudAuthentication.Interface.UG;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;
using Xunit;

namespace Enterprise.Tests.Cloud
{
    /// <summary>
    /// The cloud hash cache of the tests' registry: the values set, by key and field.
    /// </summary>
    public class CloudHashCache : ServiceAnswers
    {
        public static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public static void SetValue(string key, string field, string value, TimeSpan expiry, string description)
        {
            Values[key + "/" + field] = value;
        }
    }

    public class CloudServiceTests
    {
        /// <summary>
        /// System.Web, once started, puts its web configuration in place of the test domain's
        /// (Site.cs): started here, before each test gets its own configuration back, rather than
        /// in the middle of a service call that reads a setting.
        /// </summary>
        public CloudServiceTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.HttpRuntime).TypeHandle);
        }

        private static UserSession.Registration SignIn(string tenantId, string orgId)
        {
            UserSession user = new UserSession(Guid.NewGuid().ToString());
            user.setAttribute(global::Ufida.T.EAP.Aop.Spec.ISessionConsts.SESSION_USER, new UserInfo
            {
                UserID = "7", UserName = "ann", DataSource = "UFTData_test", AccountId = "1", TenantId = tenantId, OrgId = orgId, CloudUserId = "yy7", IsLogin = true
            });
            return user.Register();
        }

        private static DataTable Table(string name, bool withTs)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("ID");
            if (withTs)
            {
                table.Columns.Add("ts");
            }
            table.Rows.Add(withTs ? new object[] { "1", "0000000000000A01" } : new object[] { "1" });
            if (withTs)
            {
                table.Rows.Add("2", "0000000000000B07");
            }
            return table;
        }

        /// <summary>
        /// Account 1 is pushed through the sync BPs, and the latest timestamp of a table that has one
        /// is recorded in the account's hash, one field a table; an unknown account pushes nothing.
        /// </summary>
        [Fact]
        public void SynchronizeRecordsTheLatestTimestampOfTablesThatHaveOne()
        {
            Databases.System("insert into EAP_Account (ID, DsName, SubscriberID, CloudOrganizationID, OpenCloudAppState) values ('1', 'UFTData_test', 's1', '9001', 1)");
            CloudHashCache.Values.Clear();
            using (SignIn("t1", null))
            {
                ISyncBaseInfo sync = ServiceFactory.getService<ISyncBaseInfo>();
                sync.Synchronize("1", Table("AA_Partner", true));
                sync.Synchronize("1", Table("AA_Inventory", false));
                Assert.ThrowsAny<Exception>(() => sync.Synchronize("404", Table("AA_Unit", true)));
            }
            Assert.Equal(new Dictionary<string, string> { { "BaseInfoTimeStamp_1/AA_Partner", "0000000000000B07" } }, CloudHashCache.Values);
        }

        /// <summary>
        /// Users registered into the organisation are joined; ids the backend does not know are
        /// reported as not initialised. A multi-organisation tenant asks the backend about the current
        /// user; another tenant asks whether the account opened the app.
        /// </summary>
        [Fact]
        public void RegisteredUsersAreJoinedAndOtherTenantsAskWhetherTheAppIsOpened()
        {
            using (SignIn("t-join", "org1"))
            {
                IToMBService mb = ServiceFactory.getService<IToMBService>();
                Assert.False(mb.IsJoinedCloudApp());
                mb.RegistCloudUserAndJoinOrg(new Dictionary<string, string> { { "7", "13800000000" } });

                Dictionary<string, Tuple<bool, string>> infos = mb.GetUsersJoinedInfos(new List<string> { "7", "8" });
                Assert.Equal(Tuple.Create(true, "已加入企业应用"), infos["7"]);
                Assert.Equal(Tuple.Create(false, "云端未初始化该用户"), infos["8"]);
                Assert.True(mb.IsJoinedCloudApp());
                Assert.True(mb.IsCurUserJoinedCloudApp());
            }
            using (SignIn("t-plain", null))
            {
                IToMBService mb = ServiceFactory.getService<IToMBService>();
                Assert.False(mb.IsJoinedCloudApp());
                CloudSessionProxy.ActivateMenu("1", CloudApplicationInfo.CloudApp_ID);
                Assert.True(mb.IsJoinedCloudApp());
            }
        }

        /// <summary>
        /// Without configured Args the link carries the special and the item's redirect (encoded),
        /// the encrypted user, the user's cloud id and the redirect's timestamp.
        /// </summary>
        [Fact]
        public void JoinLinkCarriesTheRedirectTheUserAndTheCloudId()
        {
            using (SignIn("t1", null))
            {
                string url = ServiceFactory.getService<IToMBService>().GetUrlForJoinCloudApp("http://127.0.0.1/item.aspx");
                Assert.StartsWith("http://127.0.0.1:18093/mb/app?redirect_uri=http%3a%2f%2f127.0.0.1%3a18093%2fmb%2fback%3fto%3dhttp%3a%2f%2f127.0.0.1%2fitem.aspx&x-user=", url);
                Assert.Contains("&client_id=yy7&x-timestamp=", url);
            }
        }
    }
}
