using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Web.UI.WebControls;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using UFIDA.U9.SM.UIP.web.shadow.admin.account;
using Xunit;

namespace Enterprise.Tests.SM
{
    /// <summary>
    /// The account backup page and its Ajax methods as the site serves them (services answered by
    /// the stand-in; the site's user is the administrator).
    /// </summary>
    [Collection("site")]
    public class AccBackTipSiteTests
    {
        private const string Type = "UFIDA.U9.SM.UIP.web.shadow.admin.account.AccBackTip";
        private readonly Site site;

        public AccBackTipSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void ThePageOffersTheDataFolderBesideTheSiteAndTheDongleIsNotLicensed()
        {
            string folder = Path.Combine(Path.GetTempPath(), "enterprise-site-" + site.Client.BaseAddress.Port, "DBServer", "data");
            Assert.Contains("value=\"" + folder + "\"", site.Get("003_UFIDAU9SMUIPwebshadowadminaccoun/src/accbacktip.aspx"));
            Assert.False((bool)site.Call(Type, "IsHasDog", "{}")["value"]);
            Assert.Equal("Account1464", (string)site.Call(Type, "CheckPath", "{\"path\":\"/no/such/folder\"}")["value"]);
        }
    }

    /// <summary>
    /// Backup, path check and dongle question of the page for an administrator, the services
    /// answered by WLServices.
    /// </summary>
    public class AccBackTipTests : IDisposable
    {
        private readonly UserSession userSession = new UserSession(Guid.NewGuid().ToString());
        private readonly IDisposable session;
        private readonly UserInfo user = new UserInfo { UserID = "1", AccountNum = "001", Account = "demo", PersonName = "admin", IsLogin = true, IsAdmin = true };

        public AccBackTipTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            userSession.setAttribute(ISessionConsts.SESSION_USER, user);
            session = userSession.Register();
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            HttpContext.Current = null;
            session.Dispose();
        }

        private static DataTable Config(bool isLocal)
        {
            DataTable table = new DataTable();
            table.Columns.Add("IsLocal");
            table.Columns.Add("DatabaseServer");
            table.Rows.Add(isLocal.ToString(), "db1");
            return table;
        }

        private static T Field<T>(AccBackTip page, string name) where T : class
        {
            return typeof(AccBackTip).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page) as T;
        }

        [Fact]
        public void ThePageOffersTheRemoteDatabaseServersDataFolderForTheBackup()
        {
            WLServices.Answers["IBack.GetConfigTable"] = args => Config(false);
            WLServices.Answers["IAccount.GetRemoteDBDataPath"] = args => @"\\" + args[0] + @"\Data\";
            AccBackTip page = new AccBackTip();
            foreach (string control in new[] { "Label2", "TextBox1", "BtnBrowser" })
            {
                FieldInfo field = typeof(AccBackTip).GetField(control, BindingFlags.NonPublic | BindingFlags.Instance);
                field.SetValue(page, Activator.CreateInstance(field.FieldType));
            }
            page.Run("");

            Assert.Equal(@"\\db1\Data\", Field<TextBox>(page, "TextBox1").Text);
            Assert.True(Field<TextBox>(page, "TextBox1").ReadOnly);
            Assert.False(Field<Button>(page, "BtnBrowser").Enabled);
            Assert.Equal("Account40001", Field<Label>(page, "Label2").Text);
        }

        [Fact]
        public void ABackupGoesToTheAccountsDataSourceIsRecordedAndItsZipKeptUnderAKey()
        {
            AccBackTip page = new AccBackTip(), failing = new AccBackTip();
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, "page.aspx", "", TextWriter.Null));
            WLServices.Answers["IBack.GetConfigTable"] = args => new DataTable();
            WLServices.Answers["IAccount.GetAccountByAccNum"] = args => new AccountStruct { DsName = "UFTData_" + args[0] };
            WLServices.Answers["IBack.BackupDatabaseWithImpersonation"] = args => new List<string> { "x.ldf" };
            string[] tips = page.BackAccount(@" D:\Back ", false);

            Assert.Equal(@"D:\Back\", tips[0]);
            Assert.StartsWith("001demo", tips[1]);
            Assert.Equal("x.ldf;", tips[2]);
            Assert.Contains(WLServices.Calls, c => c.StartsWith(@"IBack.BackupDatabaseWithImpersonation(UFTData_001,D:\Back\001demo"));
            Assert.Contains(WLServices.Calls, c => c.StartsWith("IBack.InsertBackup(UFTData_001,") && c.EndsWith(@",demo," + tips[1] + @",D:\Back\,admin,1)"));
            Assert.Contains("ICacheService.Set(" + tips[3] + @",D:\Back\" + tips[1] + ".zip,Memcached,All)", WLServices.Calls);

            // A failure of the backup comes back as its message alone.
            WLServices.Answers["IBack.BackupDatabaseWithImpersonation"] = args => { throw new InvalidOperationException("disk full"); };
            Assert.Equal(new[] { "disk full" }, failing.BackAccount(@"D:\Back\", false));
        }

        [Fact]
        public void APathIsCheckedOnThisMachineOrOnTheRemoteDatabaseServer()
        {
            AccBackTip page = new AccBackTip();
            WLServices.Answers["IBack.GetConfigTable"] = args => Config(true);
            WLServices.Answers["IAccount.CheckDBDataPath"] = args => "checked " + args[0];
            Assert.Equal("Account1464", page.CheckPath("/no/such/folder"));
            string folder = Path.GetTempPath();
            Assert.Equal("checked " + folder, page.CheckPath(folder));

            WLServices.Answers["IBack.GetConfigTable"] = args => Config(false);
            WLServices.Answers["IAccount.CheckRemotePath"] = args => (string)args[1] == "db1" ? null : "bad";
            Assert.Null(page.CheckPath(@"E:\Data"));
            WLServices.Answers["IAccount.CheckRemotePath"] = args => "bad";
            Assert.Equal("Account1455", page.CheckPath(@"E:\Data"));
        }

        [Fact]
        public void TheAsynchronousBackupIsOnlyForAnAdministrator()
        {
            user.IsAdmin = false;
            Assert.Throws<SessionException>(() => new AccBackTip().BackAccountAsync(@"D:\Back", false));
        }

        [Fact]
        public void TheDongleQuestionIsAnsweredNotLicensedAndOnlyForAnAdministrator()
        {
            WLServices.Answers["IBuildInfo.GetProductBuildInfo"] = args => new ProductBuildInfo();
            Assert.False(new AccBackTip().IsHasDog());

            user.IsAdmin = false;
            Assert.Throws<SessionException>(() => new AccBackTip().IsHasDog());
            user.IsAccountAdmin = true;
            Assert.False(new AccBackTip().IsHasDog());
        }
    }
}
