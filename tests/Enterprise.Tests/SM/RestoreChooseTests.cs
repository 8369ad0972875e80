using System;
using System.Collections.Generic;
using System.Net.Http;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.WL;
using Ufida.T.EAP.AccountUpdate;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Xunit;

namespace Enterprise.Tests.SM
{
    /// <summary>
    /// The account restore page as the site serves it (services answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class RestoreChooseSiteTests
    {
        private const string Type = "RestoreChoose";
        private readonly Site site;

        public RestoreChooseSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheGeneratedPageServesTheBackupListsOnItsCodeBehindAndItsAjaxMethodsAnswer()
        {
            string html = site.Get("062_ASP/src/RestoreChoose.aspx");
            Assert.Contains("/ajaxpro/RestoreChoose,Enterprise.ashx", html);
            Assert.Contains("id=\"RestorePlanGrid\"", html);
            Assert.Contains("id=\"ossGrid\"", html);

            Assert.Equal("", (string)site.Call(Type, "CheckMutex", "{\"url\":\"u\",\"accNum\":\"001\",\"functionTag\":\"SYS0104\"}")["value"]);
            // The signed-in administrator may restore: the stand-in knows no account 001, and the
            // system disk (the root here) has the 100 MB a restore needs.
            Assert.False((bool)site.Call(Type, "CheckAccountNum", "{\"accountNum\":\"001\"}")["value"]);
            Assert.True((bool)site.Call(Type, "CheckSysDiskSpace", "{}")["value"]);

            // Restoring a backup file of the server: the product's policy (the stand-in) lets no
            // backup's version be restored, and the page says so.
            FormUrlEncodedContent restore = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "__VIEWSTATE", string.Empty }, { "hiddenType", "DBServerType" }, { "uploadFilePathHidden", "/tmp/001demo.zip" }
            });
            Assert.Contains("TalertOnServer('Account1444',5)", site.Client.PostAsync("062_ASP/src/RestoreChoose.aspx?name=1", restore).Result.Content.ReadAsStringAsync().Result);
        }
    }

    /// <summary>
    /// The page's checks with the services answered by WLServices.
    /// </summary>
    public class RestoreChooseTests : IDisposable
    {
        private readonly UserSession userSession = new UserSession(Guid.NewGuid().ToString());
        private readonly IDisposable session;

        public RestoreChooseTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            userSession.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "1", IsLogin = true, IsAdmin = true });
            session = userSession.Register();
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
        }

        [Fact]
        public void ABackupFileNamesItsAccountOnlyWhenThatAccountExistsAndAnUnreadableOneFails()
        {
            RestoreChoose page = new RestoreChoose();
            WLServices.Answers["IUpdate.GetBackupFileAdditionalInfo"] = args => new BackupFileAdditionalInfo { AccountNum = "002" };
            WLServices.Answers["IAccount.CheckIfExistAccount"] = args => (string)args[0] == "002";
            Assert.Equal("002", page.CheckAccount(@"D:\Back", "002demo"));
            Assert.Contains(@"IUpdate.GetBackupFileAdditionalInfo(D:\Back\002demo.zip,D:\Back\002demo\,)", WLServices.Calls);

            WLServices.Answers["IUpdate.GetBackupFileAdditionalInfo"] = args => new BackupFileAdditionalInfo { AccountNum = "003" };
            Assert.Null(page.CheckAccount(@"D:\Back\", "003demo"));
            WLServices.Answers["IUpdate.GetBackupFileAdditionalInfo"] = args => null;
            Assert.Equal("Account1443", Assert.Throws<Exception>(() => page.CheckAccount(@"D:\Back\", "x")).Message);
        }

        [Fact]
        public void ARestoreTakesTheAccountsFunctionOnlyWhileTheUserMayStillRestore()
        {
            RestoreChoose page = new RestoreChoose();
            Assert.Equal("", page.CheckMutex("u", "007", "SYS0104"));
            Assert.Equal("IMutex.CheckUserFunction(7)", WLServices.Calls[0]);
            Assert.StartsWith("IMutex.RegisterFunction(/SM/BackUpRestore/RestoreChoose.aspx?", WLServices.Calls[1]);
            Assert.EndsWith(",7,SYS0104)", WLServices.Calls[1]);

            WLServices.Answers["IMutex.CheckUserFunction"] = args => { throw new MutexException { MutexMessage = "too many accounts" }; };
            Assert.Equal("too many accounts", page.CheckMutex("u", "007", "SYS0104"));
            Assert.Equal("", page.CheckMutex("u", "007", "SYS0103"));
        }
    }
}
