using System;
using System.Linq;
using System.Web;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Privilege.DTO;
using Xunit;

namespace Enterprise.Tests.Privilege
{
    /// <summary>
    /// The user card and its Ajax methods as the site serves them (services answered by the
    /// stand-in).
    /// </summary>
    [Collection("site")]
    public class UserCardSiteTests
    {
        private const string Type = "SM_Privilege_UserCard";
        private readonly Site site;

        public UserCardSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void CardsAjaxMethodsRunThroughTheHandlerAndSaveForTheAccountAdministrator()
        {
            // The signed-in account administrator saves a new user; the stand-in's user service
            // creates none.
            string user = "{\"dto\":{\"DynamicPropertyKeys\":[\"action\",\"Code_Name\",\"Name\",\"password\",\"IdGroupDTOs\",\"IdMarketingOrgan\",\"IdIdMarketingOrgan\"],"
                + "\"DynamicPropertyValues\":[\"add\",\"wang\",\"wang\",\"p\",\"7\",\"HQ\",\"1\"]}}";
            Assert.Equal("CreateFailure", (string)site.Call(Type, "SaveCard", user)["value"]);
            Assert.Contains("$T.Bap.UI.Toolbar.Create('toolbarContainer','OnToolerClickedHander',[]);", site.Get("080_part/src/userCard.aspx?Action=add"));
            // A user's card reads the user type's enum item id as a number; the stand-in's item
            // has an empty one, so the page stops there.
            Assert.Contains("at SM_Privilege_UserCard.LoadDTO", site.Client.GetAsync("080_part/src/userCard.aspx?Action=modify&UserID=7").Result.Content.ReadAsStringAsync().Result);
            Assert.Equal("0", (string)site.Call(Type, "UnbindSpace", "{\"uid\":\"3\"}")["value"]);
            Assert.Equal("sessionnotnull", (string)site.Call(Type, "CheckSessionTimeout", "{}")["value"]);
        }
    }

    /// <summary>
    /// Saving a user and the checks of the card, with the services answered by WLServices.
    /// </summary>
    public class UserCardTests : IDisposable
    {
        private readonly IDisposable session;
        private readonly UserInfo user = new UserInfo { UserID = "3", IsLogin = true, IsAccountAdmin = true };
        private Ufida.T.EAP.Privilege.UserDTO created;

        public UserCardTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            UserSession userSession = new UserSession(Guid.NewGuid().ToString());
            userSession.setAttribute(ISessionConsts.SESSION_USER, user);
            session = userSession.Register();
            WLServices.Answers["IBuildInfo.GetProductBuildInfo"] = args => new ProductBuildInfo();
            WLServices.Answers["IGroupService.FindById"] = args => new UserDTO { ID = args[0] };
            WLServices.Answers["IUserDefineArticleService.GetInstanceById"] = args => { DTO organ = new DTO(); organ.SetFieldValue("IsHeaderQuaters", "True"); return organ; };
            WLServices.Answers["IUserService.Create"] = args => { created = (Ufida.T.EAP.Privilege.UserDTO)args[0]; created.ID = "9"; return true; };
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
        }

        private static string Save(params string[] fields)
        {
            DTO dto = new DTO();
            foreach (string field in new[] { "action=add", "Code_Name=Wang ", "Name=wang", "password=p", "IdGroupDTOs=7", "idgroupdtos=7", "IdMarketingOrgan=HQ", "IdIdMarketingOrgan=1" }.Concat(fields))
            {
                dto.SetFieldValue(field.Split('=')[0], field.Split('=')[1]);
            }
            SM_Privilege_UserCard page = new SM_Privilege_UserCard();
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
        public void NewUserIsCreatedWithItsPersonRoleOrganAndEncryptedPassword()
        {
            Assert.Equal("success", Save());
            Assert.Equal(DTOStatus.New, created.Status);
            Assert.Equal("Wang", created.Code);
            Assert.Equal("7", created.Idgroup);
            Assert.Equal("1", created.IdMarketingOrgan);
            Assert.Equal("516B9783FCA517EECBD1D064DA2D165310B19759", created.Password);
            Assert.Contains("IOperationLogService.AddLog(CopyBook,SYS,SYS05,UserAdd,success,,)", WLServices.Calls);
            Assert.Contains("IUserService.ClearUserSessionCache(9)", WLServices.Calls);
        }

        [Fact]
        public void LicensedUserCountStopsTheCreation()
        {
            WLServices.Answers["IUserService.Create"] = args => { throw new ExceedMaxUserNumberException("超过最大用户数"); };
            Assert.Equal("超过最大用户数", Save());
            Assert.DoesNotContain(WLServices.Calls, c => c.StartsWith("IUserService.ClearUserSessionCache"));
        }

        [Fact]
        public void CardRefusesOthersThanAdministratorsAndBadValuesBeforeTheService()
        {
            Assert.Equal("备注包含非法字符“'”", Save("Memo=it's"));
            Assert.Equal("Error008", Save("Memo=" + new string('m', 51)));
            WLServices.Answers["IUserDefineArticleService.GetInstanceById"] = args => null;
            Assert.Equal("Commom002", Save());
            Assert.Null(created);

            user.IsAccountAdmin = false;
            Assert.Throws<SessionException>(() => Save());
        }

        [Fact]
        public void PasswordCountsAsChangedOnlyWhenItDiffersFromTheStoredOne()
        {
            WLServices.Answers["IUserService.FindById"] = args => new UserDTO { ID = args[0], Password = "X" };
            DTO dto = new DTO { ID = "4" };
            dto.SetFieldValue("password", "X");
            Assert.False(new SM_Privilege_UserCard().UserPasswordChanged(dto));
            dto.SetFieldValue("password", "Y");
            Assert.True(new SM_Privilege_UserCard().UserPasswordChanged(dto));
        }

        [Fact]
        public void AccountsOfAMobileAreCountedOnlyForACloudOrganisation()
        {
            WLServices.Answers["IUserService.GetAccCountByUserMobile"] = args => 2;
            Assert.Equal(0, new SM_Privilege_UserCard().GetAccCountByMobile("138"));
            user.OpenCloudAppState = 1;
            user.OrgId = "O1";
            Assert.Equal(3, new SM_Privilege_UserCard().GetAccCountByMobile("138"));
            Assert.Equal(1, new SM_Privilege_UserCard().GetAccCountByMobile(""));
        }
    }
}
