using System;
using System.Linq;
using Enterprise.Tests.WL;
using Newtonsoft.Json.Linq;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.Privilege.UI;
using Xunit;
using UserDTO = Ufida.T.EAP.Privilege.DTO.UserDTO;

namespace Enterprise.Tests.Privilege
{
    /// <summary>
    /// The copy-authorization page as the site serves it (services answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class CopyAddAuthSiteTests
    {
        private const string Page = "018_UfidaTPrivilegeUI/src/CopyAddAuth.aspx";
        private readonly Site site;

        public CopyAddAuthSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void PageKeepsTheCopyKindAndItsQueryForTheTree()
        {
            string html = site.Get(Page + "?AuthType=User&Type2=BelongGroup&TUser=3&t=1");
            Assert.Contains("DataAuthCopy", html);
            Assert.Contains("var skey = 'BelongGroup';", html);
            Assert.Contains("<div   style=\"display: none\">", html);
            Assert.Contains("var queryString='AuthType=User&amp;Type2=BelongGroup&amp;TUser=3&amp;t=1';", html);
            Assert.Contains("/ajaxpro/Ufida.T.Privilege.UI.CopyAddAuth,Enterprise.ashx", html);

            html = site.Get(Page + "?AuthType=Group&userID=5");
            Assert.Contains("AuthCopy", html);
            Assert.Contains("var skey = 'Group';", html);
        }

        [Fact]
        public void TreeAndCopyThroughTheAjaxHandlerAnswerEmpty()
        {
            JToken copied = site.Call("Ufida.T.Privilege.UI.CopyAddAuth", "AuthChangeType", "{\"suserId\":\"3\",\"tuserId\":\"4\",\"state\":true,\"sType\":1,\"skey\":\"User\"}");
            Assert.Equal("false", (string)copied["value"]["v"]);
            Assert.Equal("[]", site.Call("Ufida.T.Privilege.UI.CopyAddAuth", "LoadTreeNodes", "{\"queryString\":\"AuthType=User&amp;TUser=3&amp;t=0\",\"value\":\"root\"}")["value"].ToString());
        }
    }

    /// <summary>
    /// The tree of users and roles to copy to, and the copy's head-office rule, with the services
    /// answered by WLServices.
    /// </summary>
    public class CopyAddAuthTests : IDisposable
    {
        private readonly IDisposable session = new UserSession(Guid.NewGuid().ToString()).Register();

        public CopyAddAuthTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            WLServices.Answers["IUserService.ConstructAuthCopy"] = args => PrivilegeSite.Table("Id,ParentID,Name,RealName,Category",
                new object[] { "5", null, "Admins", null, "Group" },
                new object[] { "3", null, "wang", null, "User" },
                new object[] { "7", "5", "li", "Li Si", "User" },
                new object[] { "8", null, "zhang", "Zhang San", "User" });
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
        }

        private static string Nodes(string query, string value)
        {
            return string.Join(";", new CopyAddAuth().LoadTreeNodes(query, value).Select(n => n.Text + "=" + n.Value + (n.IsLeaf ? "" : "+")));
        }

        [Fact]
        public void TreeLeavesOutTheSourceAndShowsUsersOnlyForTheDataCopy()
        {
            Assert.Equal("Admins=5#Group;zhang Zhang San=8#User", Nodes("AuthType=User&amp;TUser=3&amp;t=0", "root"));
            Assert.Contains("IUserService.ConstructAuthCopy(True,3)", WLServices.Calls);
            Assert.Equal("", Nodes("AuthType=User&amp;TUser=3&amp;t=0", "5"));

            Assert.Equal("Admins=5#Group+", Nodes("AuthType=User&amp;TUser=3&amp;t=1&amp;uid=8", "root"));
            Assert.Equal("li Li Si=7#User", Nodes("AuthType=User&amp;TUser=3&amp;t=1&amp;uid=8", "5"));

            Assert.Equal("wang=3#User;zhang Zhang San=8#User", Nodes("AuthType=Group&amp;userID=5&amp;t=0", "root"));
            Assert.Contains("IUserService.ConstructAuthCopy(False,5)", WLServices.Calls);
        }

        [Fact]
        public void HeadOfficeRightsGoOnlyToHeadOfficeUsers()
        {
            // The target user's organ (7) is answered by the stand-in: none, so not the head office.
            bool headOffice = true;
            WLServices.Answers["IFunctionAuthService.IsSetupMarketOrgan"] = args => true;
            WLServices.Answers["IGroupService.FindById"] = args => new UserDTO { IsHeadQuarters = headOffice };
            WLServices.Answers["IUserService.FindById"] = args => new UserDTO { IdMarketingOrgan = 7 };
            WLServices.Answers["IOperationAuthService.AssistantAuth"] = args => true;

            Assert.Equal("AuthCopyError001", JObject.FromObject(new CopyAddAuth().AuthChangeType("5", "4", true, 1, "User"))["v"]);
            Assert.DoesNotContain(WLServices.Calls, c => c.StartsWith("IOperationAuthService"));

            headOffice = false;
            Assert.Equal("true", JObject.FromObject(new CopyAddAuth().AuthChangeType("5", "4", true, 1, "User"))["v"]);
            Assert.Contains(WLServices.Calls, c => c.StartsWith("IOperationAuthService.AssistantAuth(5,4,True,1,"));
            Assert.Contains("IMenuService.ResetMenuCache()", WLServices.Calls);
        }
    }
}
