using System;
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
            Assert.Equal("Ufida.T.EAP.ErrorInfo.SessionException", (string)site.Call(Type, "CheckAccountNum", "{\"accountNum\":\"001\"}")["error"]["Type"]);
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
