using System;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.CarryForward.DTO;
using Xunit;

namespace Enterprise.Tests.SM
{
    /// <summary>
    /// The period carry-forward page as the site serves it (services answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class CarryForwardSiteTests
    {
        private const string Type = "CommonPage_CarryForward_CarryForward";
        private readonly Site site;

        public CarryForwardSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void WithNoAccountsThePageOffersNoneToCarryAndItsAjaxMethodsAnswer()
        {
            string html = site.Get("051_part/src/CarryForward.aspx");
            Assert.Contains("/ajaxpro/CommonPage_CarryForward_CarryForward,Enterprise.ashx", html);
            Assert.Contains("SysManage2234", html);
            // No account to carry forward: the list says so, no number is offered and the sale and
            // stock options are hidden.
            Assert.Contains("<option value=\"0\" label=\"SysManage2260\"></option>", html);
            Assert.Contains("<input type=\"text\" name=\"tbNewAccountCode\" id=\"tbNewAccountCode\" />", html);
            Assert.DoesNotContain("CheckBoxSale", html);

            Assert.Equal("", (string)site.Call(Type, "CheckMutex", "{\"url\":\"u\",\"accNum\":\"001\",\"functionTag\":\"SYS0105\"}")["value"]);
            Assert.False((bool)site.Call(Type, "IsCarryPerioded", "{\"accNum\":\"1\"}")["value"]);
        }
    }

    /// <summary>
    /// The page's rules with the services answered by WLServices.
    /// </summary>
    public class CarryForwardTests : IDisposable
    {
        private readonly UserSession userSession = new UserSession(Guid.NewGuid().ToString());
        private readonly IDisposable session;

        public CarryForwardTests()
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
        public void TheStateIsMessageSuccessAndExceptionAndValidationsGetTheParsedAccountAndPeriod()
        {
            var page = new CommonPage_CarryForward_CarryForward();
            WLServices.Answers["IPeroidCarryForward.GetCarryForwordState"] = args => new CarryForwardStateInf { Message = "Done", Success = true };
            Assert.Equal("Done,True,False", page.GetStateMessage());

            AccountStruct validated = null;
            PeriodDTO period = null;
            WLServices.Answers["IPeroidCarryForward.PeroidValidate"] = args => { validated = (AccountStruct)args[0]; period = (PeriodDTO)args[1]; return true; };
            Assert.True(page.PeroidValidate("003,demo,7,UFTData_003,0", "2024.12"));
            Assert.Equal(3, validated.AccountNum);
            Assert.Equal("demo", validated.AccountName);
            Assert.Equal(2024, period.IYear);
            Assert.Equal(12, period.IID);

            WLServices.Answers["IPeroidCarryForward.UnPeroidCarryForward"] = args => { validated = (AccountStruct)args[0]; return false; };
            Assert.False(page.ValidateCancelCarryForward("004,other,A9,UFTData_004,1"));
            Assert.Equal("A9", validated.AccountID);
            Assert.Equal("UFTData_004", validated.DsName);
        }

        [Fact]
        public void AMutexAnswersItsMessageAndAnAccountIsMarkedNormalOnlyWhenItExists()
        {
            var page = new CommonPage_CarryForward_CarryForward();
            // A refusal comes back as its message.
            WLServices.Answers["IMutex.RegisterFunction"] = args => { throw new MutexException { MutexMessage = "in use by u2" }; };
            Assert.Equal("in use by u2", page.CheckMutex("u", "001", "SYS0105"));

            Assert.False(page.UpdateAccountStatus("001"));
            WLServices.Answers["IAccount.GetAccount"] = args => PrivilegeSite.Table("VersionNo,dsName", new object[] { "17.0", "UFTData_001" });
            Assert.True(page.UpdateAccountStatus("001"));
            Assert.Contains("IAccount.UpdateAccountStatus(UFTData_001,17.0)", WLServices.Calls);
            Assert.Contains("IAccount.SetCarryForwardFlag(UFTData_001)", WLServices.Calls);

            WLServices.Answers["IAccountOptionService.GetAccountInfoByName"] = args => new AccInformationDTO { Value = (string)args[0] == "UFTData_001" ? "1" : "0" };
            Assert.True(page.IsMultiAccount("UFTData_001"));
            Assert.False(page.IsMultiAccount("UFTData_002"));
        }

        [Fact]
        public void TheBackupBeforeTheCarryForwardIsNamedByTheAccountInsideTheBackupFolder()
        {
            var page = new CommonPage_CarryForward_CarryForward();
            Assert.True(page.BackAccount("001", "demo", @"D:\Back"));
            Assert.Contains(WLServices.Calls, call => call.StartsWith(@"IBack.BackupDatabaseWithImpersonation(,D:\Back\001demo"));
            // A name with a slash would put the backup in a folder under D:\Back\001Sales.
            WLServices.Calls.Clear();
            Assert.Throws<ArgumentException>(() => page.BackAccount("002", "Sales/East", @"D:\Back\"));
            Assert.DoesNotContain(WLServices.Calls, call => call.StartsWith("IBack.BackupDatabaseWithImpersonation"));
        }
    }
}
