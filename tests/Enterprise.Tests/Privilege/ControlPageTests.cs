using System;
using System.Data;
using System.Linq;
using System.Web;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Xunit;

namespace Enterprise.Tests.Privilege
{
    public class ControlPageRun : SM_Privilege_ControlPage
    {
        public string Table(string query)
        {
            this.Run(query);
            return InitTable() + sbTxts;
        }
    }

    /// <summary>
    /// The per-menu privilege page: as the site serves it (services answered by the stand-in), and
    /// its check-box table and saving with the services answered by WLServices.
    /// </summary>
    [Collection("site")]
    public class ControlPageTests : IDisposable
    {
        private readonly Site site;
        private readonly IDisposable session;
        private DataTable saved;

        public ControlPageTests(Site site)
        {
            this.site = site;
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            UserSession userSession = new UserSession(Guid.NewGuid().ToString());
            userSession.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo", IsLogin = true });
            session = userSession.Register();
            WLServices.Answers["IMenuService.FindOperationList"] = args => PrivilegeSite.Table("menuCode,privilegeName,title,tabIndex,AuthType,IsHasTag",
                new object[] { "SA01", "Edit", "修改", 2, 0, 0 },
                new object[] { "SA01", "Add", "新增", 1, 0, 0 },
                new object[] { "SA01", "Discount", "折扣", 3, 0, 1 });
            WLServices.Answers["IHoldFunctionAuthService.GetFunctionAuthInfo"] = args => PrivilegeSite.Table("privilegeName,AuthState,Tag",
                new object[] { "Add", 1, null },
                new object[] { "Discount", 0, "0.8" });
            WLServices.Answers["IHoldFunctionAuthService.Auth"] = args => { saved = (DataTable)args[1]; return true; };
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
            HttpContext.Current = null;
        }

        [Fact]
        public void PageIsServedByItsClassAndReadsTheMenusPrivileges()
        {
            // The stand-in answers the menu's privileges with an empty table, without their columns.
            string html = site.Client.GetAsync("017_part/src/ControlPage.aspx?menucode=SA01&actorID=3&actorType=User").Result.Content.ReadAsStringAsync().Result;
            Assert.Contains("Cannot find column tabIndex.", html);
            Assert.Contains("at SM_Privilege_ControlPage.InitTable ()", html);
        }

        [Fact]
        public void TableShowsThePrivilegesInTheirOrderWithTheHeldOnesChecked()
        {
            string html = new ControlPageRun().Table("menucode=SA01&actorID=3&actorType=User&colNum=2");

            Assert.Equal(2, html.Split(new[] { "<table " }, StringSplitOptions.None).Length - 1);
            Assert.True(html.IndexOf(">新增<") < html.IndexOf(">修改<") && html.IndexOf(">修改<") < html.IndexOf(">折扣<"));
            Assert.Contains("id=\"chkAdd\" fieldName=\"Add\" columnName=\"Add\" AuthType=\"0\" chkType=\"CanTrigger\" dataType=\"System.String\" onclick=\"return ChangeChk(this);\"  checked=\"checked\" ", html);
            Assert.Contains("id=\"chkEdit\" fieldName=\"Edit\" columnName=\"Edit\" AuthType=\"0\" chkType=\"CanTrigger\" dataType=\"System.String\" onclick=\"return ChangeChk(this);\"  IsHasTag", html);
            Assert.Contains("id=\"txtDiscount\" value=\"0.8\" fieldName=\"Discount\" columnName=\"Discount\" onkeyup=\"TxtChange(this);\" onKeyDown=\"inputDown();\" />", html);
            Assert.Contains("IUserService.FindById(3)", WLServices.Calls);

            // A user's rights seen through its team are read-only.
            Assert.Contains("onKeyDown=\"inputDown();\" disabled=\"disabled\"/>", new ControlPageRun().Table("menucode=SA01&actorID=3&actorType=User&belongType=BelongGroup"));
        }

        [Fact]
        public void SaveDataTurnsTheCheckedPrivilegesAndTagIntoTheAuthTable()
        {
            WLServices.Answers["IGroupService.FindUser"] = args => PrivilegeSite.Table("UserId");

            Assert.True(new SM_Privilege_ControlPage().SaveData("Add_Fun_A1_1,Read_1_R1_0", "Discount|0.7|D1", "9", "Group", false));

            Assert.Equal(new[] { "Add,9,A1,0,0,0,,", "Read,9,R1,0,2,1,0,", "Discount,9,D1,0,0,0,,0.7" },
                saved.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
            Assert.Contains("IGroupService.FindUser(9)", WLServices.Calls);
        }

        [Fact]
        public void SaveDataKeepsEveryTagSubmitted()
        {
            WLServices.Answers["IGroupService.FindUser"] = args => PrivilegeSite.Table("UserId");

            Assert.True(new SM_Privilege_ControlPage().SaveData("", "Discount|0.7|D1!@#$%Price|5|P1", "9", "Group", false));

            Assert.Equal(new[] { "Discount,9,D1,0,0,0,,0.7", "Price,9,P1,0,0,0,,5" },
                saved.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void SaveDataNeedsASignedInUser()
        {
            UserSession signedOut = new UserSession(Guid.NewGuid().ToString());
            signedOut.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo" });
            using (signedOut.Register())
            {
                Assert.Throws<SessionException>(() => new SM_Privilege_ControlPage().SaveData("Add_Fun_A1_1", "", "9", "User", false));
            }
            Assert.Null(saved);
        }
    }
}
