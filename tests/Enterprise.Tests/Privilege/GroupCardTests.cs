using System;
using System.IO;
using System.Web;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Privilege.DTO;
using Xunit;

namespace Enterprise.Tests.Privilege
{
    public class GroupCardRun : SM_Privilege_GroupCard
    {
        public GroupCardRun()
        {
            card = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
        }

        public string Card(string query)
        {
            this.Run(query);
            StringWriter html = new StringWriter();
            card.RenderControl(new System.Web.UI.HtmlTextWriter(html));
            return html.ToString();
        }
    }

    /// <summary>
    /// The role card: as the site serves it (services answered by the stand-in), and its saving
    /// with the services answered by WLServices.
    /// </summary>
    [Collection("site")]
    public class GroupCardTests : IDisposable
    {
        private const string Type = "SM_Privilege_GroupCard";
        private readonly Site site;
        private readonly IDisposable session = new UserSession(Guid.NewGuid().ToString()).Register();
        private UserDTO updated;

        public GroupCardTests(Site site)
        {
            this.site = site;
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            WLServices.Answers["IGroupService.FindById"] = args => new UserDTO { ID = args[0], Name = "Sales", Code = "G" + args[0] };
            WLServices.Answers["IGroupService.GetGroupMaxOrderNo"] = args => 7;
            WLServices.Answers["IGroupService.Update"] = args => { updated = (UserDTO)args[0]; return true; };
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
            HttpContext.Current = null;
        }

        private string Page(string referrer)
        {
            System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, "033_part/src/GroupCard.aspx?Action=Add");
            if (referrer != null)
            {
                request.Headers.Referrer = new Uri(referrer);
            }
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        private static string Save(string action, string groupId, string memo)
        {
            DTO dto = new DTO();
            dto.SetFieldValue("action", action);
            dto.SetFieldValue("groupid", groupId);
            dto.SetFieldValue("Name", "Sales");
            dto.SetFieldValue("Memo", memo);
            dto.SetFieldValue("IsHeadQuarters", "True");
            SM_Privilege_GroupCard page = new SM_Privilege_GroupCard();
            HttpContext.Current = new HttpContext(new PrivilegeSite.Referred(""));
            try
            {
                return page.SaveCard(dto);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void CardOpensOnlyFromThePrivilegePagesAndShowsANewRole()
        {
            Assert.Equal("非法请求！", Page(null));

            string html = Page("http://127.0.0.1/tplus/v2/sm/privilege/First.aspx");
            Assert.Contains("<title>\n\tManageGroups\n</title>", html.Replace("\r", ""));
            Assert.Contains("<input type=\"hidden\" id=\"hidAction\" value=\"add\" />", html);
            Assert.Contains("<table class=\"card\"></table>", html);
            Assert.Contains("$T.Bap.UI.Toolbar.Create('toolbarContainer','OnToolerClickedHander',[]);", html);
            Assert.Contains("/ajaxpro/SM_Privilege_GroupCard,Enterprise.ashx", html);
        }

        [Fact]
        public void CardShowsTheStoredRoleInTheTemplatesControls()
        {
            // The template is the tests' voucher service's (Memo, Total, Code, Note).
            WLServices.Answers["IGroupService.FindById"] = args => new UserDTO { ID = 8, Name = "Sales", Code = "G8", Memo = "a<b" };
            string card = new GroupCardRun().Card("Action=Modify&GroupID=8");

            Assert.Contains("<input type=\"text\" id=\"\" name=\"Memo\" value=\"a&lt;b\" /></td></tr>", card);
            Assert.Contains("name=\"Code\" value=\"G8\"", card);
            Assert.Contains("IGroupService.FindUserObjects(8)", WLServices.Calls);
        }

        [Fact]
        public void SaveThroughTheAjaxHandlerChecksTheValuesBeforeTheService()
        {
            string role = "{\"dto\":{\"Name\":\"Sales\",\"DynamicPropertyKeys\":[\"action\",\"Memo\"],\"DynamicPropertyValues\":[\"add\",\"@\"]}}";
            Assert.Equal("System.Web.HttpException", (string)site.Call(Type, "SaveCard", role.Replace("@", "m"))["error"]["Type"]);

            site.Client.DefaultRequestHeaders.Referrer = new Uri("http://127.0.0.1/tplus/v2/sm/privilege/groupcard.aspx");
            try
            {
                Assert.Equal("2", (string)site.Call(Type, "SaveCard", role.Replace("@", "m"))["value"]);
                Assert.Equal("3", (string)site.Call(Type, "SaveCard", role.Replace("@", new string('m', 51)))["value"]);
                Assert.Equal("3", (string)site.Call(Type, "SaveCard", role.Replace("@", "it's"))["value"]);
            }
            finally
            {
                site.Client.DefaultRequestHeaders.Referrer = null;
            }
            Assert.Equal("sessionnotnull", (string)site.Call(Type, "CheckSessionTimeout", "{}")["value"]);
        }

        [Fact]
        public void SavedRoleIsAnOrdinaryRoleAtTheEndOfTheOrder()
        {
            Assert.Equal("1", Save("Modify", "8", null));
            Assert.Equal("8", updated.ID);
            Assert.Equal(DTOStatus.Updated, updated.Status);
            Assert.Equal(8, updated.OrderNum);
            Assert.Equal(1, updated.ActorType);
            Assert.False(updated.IsSystem);
            Assert.True(updated.IsHeadQuarters);
            Assert.Equal("", updated.Memo);
        }

        [Fact]
        public void SaveRefusesTheBuiltInRoleAsHeadOfficeAndReportsARefusedSave()
        {
            Assert.Equal("0", Save("modify", "15", "m"));
            Assert.Null(updated);

            WLServices.Answers["IGroupService.Update"] = args => false;
            Assert.Equal("2", Save("modify", "8", "m"));
        }

        [Fact]
        public void SaveOfARoleDeletedMeanwhileReportsAFailedSave()
        {
            WLServices.Answers["IGroupService.FindById"] = args => null;

            Assert.Equal("3", Save("modify", "9", "m"));
            Assert.Null(updated);
        }
    }
}
