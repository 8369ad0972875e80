using System;
using System.Linq;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.Privilege.UI;
using Xunit;
using UserDTO = Ufida.T.EAP.Privilege.DTO.UserDTO;

namespace Enterprise.Tests.Privilege
{
    /// <summary>
    /// The user and role management page as the site serves it (services answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class FirstSiteTests
    {
        private const string Type = "Ufida.T.Privilege.UI.First";
        private readonly Site site;

        public FirstSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void PageIsServedAndItsAjaxMethodsKeepTheLicensedUserCount()
        {
            string html = site.Get("026_UfidaTPrivilegeUI/src/First.aspx");
            Assert.Contains("id=\"divInfo\" style=\"display:none;\"", html);
            Assert.Contains("/ajaxpro/Ufida.T.Privilege.UI.First,Enterprise.ashx", html);
            Assert.Contains("js/ResourceJs/Privilege.", html);

            // The licence service (the stand-in) licenses no users: none may be created.
            Assert.Equal("0", (string)site.Call(Type, "GetUserNum", "{}")["value"]);
            Assert.Equal("sessionnotnull", (string)site.Call(Type, "CheckSessionTimeout", "{}")["value"]);
            Assert.Equal("3", (string)site.Call(Type, "DeleteGroup", "{\"GroupID\":\"15\"}")["value"]);
        }
    }

    /// <summary>
    /// The counts, deletions and tree of the page with the services answered by WLServices.
    /// </summary>
    public class FirstTests : IDisposable
    {
        private readonly UserSession userSession = new UserSession(Guid.NewGuid().ToString());
        private readonly IDisposable session;
        private readonly UserInfo user = new UserInfo { UserID = "3", AccountTrueID = "T1", IsLogin = true };

        public FirstTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            userSession.setAttribute(ISessionConsts.SESSION_USER, user);
            session = userSession.Register();
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
        }

        [Fact]
        public void UsersLeftToCreateAreTheLicensedLessTheExistingAndNeverBelowNone()
        {
            WLServices.Answers["ISaasAuthentication.GetUsers"] = args => 5;
            WLServices.Answers["IUserService.GetUserNum"] = args => 3;
            Assert.Equal(2, new First().GetUserNum());
            Assert.StartsWith("已有用户数：3个 <br> 最大用户数：5个 <br> 还可创建用户数：2个", new First().GetUserMsg());
            Assert.Contains("ISaasAuthentication.GetUsers(T1)", WLServices.Calls);

            WLServices.Answers["IUserService.GetUserNum"] = args => 6;
            Assert.Equal(0, new First().GetUserNum());

            user.IsLogin = false;
            Assert.Throws<SessionException>(() => new First().GetUserNum());
        }

        [Fact]
        public void UserSignedInIsNotDeletedAndTheServiceDecidesForOthers()
        {
            WLServices.Answers["IUserService.FindById"] = args => new UserDTO { ID = args[0] };
            WLServices.Answers["IUserService.Delete"] = args => true;
            Assert.Equal("2", new First().DeleteUser("3"));
            Assert.DoesNotContain(WLServices.Calls, c => c.StartsWith("IUserService.Delete"));

            Assert.Equal("1", new First().DeleteUser("4"));
            WLServices.Answers["IUserService.Delete"] = args => false;
            Assert.Equal("0", new First().DeleteUser("4"));
        }

        [Fact]
        public void LastAccountManagerAndTheAccountsMasterAreNotDeleted()
        {
            WLServices.Answers["IUserService.FindGroupObjects"] = args => new System.Collections.Generic.List<Ufida.T.EAP.Privilege.UserDTO> { new UserDTO { ID = "5" } };
            WLServices.Answers["IGroupService.FindUser"] = args => PrivilegeSite.Table("UserID", new object[] { "7" }, new object[] { "8" });
            WLServices.Answers["IUserService.FindById"] = args => new UserDTO { ID = args[0], Code = "u" + args[0], IsStoped = (string)args[0] == "8" };
            Assert.False(new First().IsCanDelUser("7"));

            WLServices.Answers["IUserService.FindById"] = args => new UserDTO { ID = args[0], Code = "u" + args[0] };
            WLServices.Answers["IAccount.GetAccounts"] = args => PrivilegeSite.Table("cAcc_MasterID", new object[] { "8" });
            Assert.False(new First().IsCanDelUser("8"));
            Assert.True(new First().IsCanDelUser("7"));

            WLServices.Answers["IUserService.FindGroupObjects"] = args => new System.Collections.Generic.List<Ufida.T.EAP.Privilege.UserDTO>();
            Assert.True(new First().IsCanDelUser("8"));
        }

        [Fact]
        public void BuiltInRoleIsKeptAndADeletionGivesItsOutcome()
        {
            WLServices.Answers["IGroupService.Delete"] = args => true;
            Assert.Equal(3, new First().DeleteGroup("15"));
            Assert.Equal(1, new First().DeleteGroup("9"));
            Assert.Contains("IGroupService.Delete(", WLServices.Calls.Last());
            WLServices.Answers["IGroupService.Delete"] = args => false;
            Assert.Equal(2, new First().DeleteGroup("9"));
        }

        [Fact]
        public void TreeMarksTheAccountManagersAndStoppedUsersAndLiftsOutsideAppsToTheRoot()
        {
            WLServices.Answers["IFunctionAuthService.IsSetupMarketOrgan"] = args => true;
            WLServices.Answers["IUserService.ConstructUserMenu"] = args => PrivilegeSite.Table("Id,ParentID,Name,RealName,Category,isStop,MarketingName",
                new object[] { "5", null, "Managers", null, "Group", "False", null },
                new object[] { "11", null, "Own", null, "Group", "False", null },
                new object[] { "A7", "5", "li", "Li <Si>", null, "False", "HQ" },
                new object[] { "8", "11", "apps", null, "Group", "False", null },
                new object[] { "9", "11", "wang", null, null, "True", null });
            Func<string, string> nodes = value => string.Join(";", new First().LoadTreeNodes(value).Select(n => n.Text + "=" + n.Value + (n.IsLeaf ? "" : "+")));

            Assert.Equal("Managers=5#Disable#Group+;Own=11#Enable#Group+;apps=8#Enable#Group;wang(wang) (IsStoped)=9#Disable#", nodes("root"));
            Assert.Equal("(HQ)Li &lt;Si&gt;(li)=a7#Disable#", nodes("5"));
            Assert.Equal("apps=8#Enable#Group;wang(wang) (IsStoped)=9#Disable#", nodes("11"));
        }
    }
}
