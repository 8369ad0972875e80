using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Enterprise.Tests.WL;
using Smart.Web.UI.WebControls;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.Privilege.UI;
using Xunit;

namespace Enterprise.Tests.Privilege
{
    public class AuthGridRun : AuthGridPage
    {
        public AuthGridRun()
        {
            // As the markup makes it.
            AuthGrid = new MelverelGrid { ReadOnly = false };
        }

        public MelverelGrid Grid
        {
            get { return AuthGrid; }
        }
    }

    /// <summary>
    /// The function authorization grid: as the site serves it (services answered by the stand-in),
    /// and the grid it builds from a menu tree's privileges with the services answered by
    /// WLServices.
    /// </summary>
    [Collection("site")]
    public class AuthGridTests : IDisposable
    {
        private const string Type = "Ufida.T.Privilege.UI.AuthGridPage";
        private readonly Site site;
        private readonly IDisposable session = new UserSession(Guid.NewGuid().ToString()).Register();

        public AuthGridTests(Site site)
        {
            this.site = site;
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            WLServices.Answers["IMenuService.GetMenuCodeList"] = args => new List<string> { "SA01", "SA02" };
            WLServices.Answers["IUserService.IsHeadMarketingOrgan"] = args => true;
            WLServices.Answers["IBuildInfo.GetProductBuildInfo"] = args => new ProductBuildInfo { VersionType = VersionTypeEnum.TPlus1 };
            WLServices.Answers["IMenuService.FindOperationList"] = args => PrivilegeSite.Table("menuCode,privilegeName,title,TabIndex",
                new object[] { "SA01", "Edit", "修改", 2 },
                new object[] { "SA01", "Add", "新增", 1 },
                new object[] { "SA02", "Add", "新增", 1 });
            WLServices.Answers["IHoldFunctionAuthService.GetFunctionAuthInfo"] = args => PrivilegeSite.Table("ID,ControlID,menuCode,privilegeName,AuthState,AuthType,Name,menuIndex",
                new object[] { 1, 0, "SA01", "Add", 1, 0, "销售订单", 1 },
                new object[] { 2, 0, "SA01", "Edit", null, 0, "销售订单", 1 },
                new object[] { 3, 1, "SA02", "Add", 1, 0, "销售发货", 2 });
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
        }

        private static IEnumerable<string> Names(SmartGridColumnCollection columns)
        {
            return Enumerable.Range(0, columns.Count).Select(i => columns[i].ColumnName);
        }

        [Fact]
        public void SiteServesThePageAndItsSessionAndControlPageChecks()
        {
            Assert.Contains("at Ufida.T.Privilege.UI.AuthGridPage.GenerateFuncColumn", site.Client.GetAsync("009_UI/src/authgrid.aspx?actorType=User&actorID=3&treeId=T1&includeField=0").Result.Content.ReadAsStringAsync().Result);
            Assert.Equal("sessionnotnull", (string)site.Call(Type, "CheckSessionTimeout", "{}")["value"]);
            Assert.Equal("-1", (string)site.Call(Type, "CheckControlPage", "{\"menuCode\":\"SA01\"}")["value"]);
        }

        [Fact]
        public void GridHasARowAMenuAndAColumnAPrivilegeWithTheHeldOnesChecked()
        {
            AuthGridRun page = new AuthGridRun().Run("actorType=User&actorID=3&treeId=T1&includeField=0");

            DataTable rows = (DataTable)page.Grid.DataSource;
            Assert.Equal(new[] { "销售订单,SA01,true,false", "销售发货,SA02,true," }, rows.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
            Assert.Equal(new[] { "功能点名称", "menuCode", "Add", "Edit" }, Names(page.Grid.Columns));
            Assert.True(((CheckBoxColumn)page.Grid.Columns[2]).HiddenNullValue);
            Assert.Equal("功能点名称", page.Grid.FrozenColumns[0].ColumnName);
            Assert.Contains("<col rowSpan='1'>新增&lt;input type='checkbox' onClick= 'OnColSelected(0,&quot;Add&quot;,true)' / &gt;</col>", page.Grid.MultirowHeaderXml);
            Assert.Equal("[{\"Code\":\"SA01\",\"Name\":\"Add\",\"Uncheckdo\":\"false\",\"Childs\":[{\"Code\":\"SA02\",\"Name\":\"Add\"}]}]", page.ControlRelation);
            Assert.Contains("IHoldFunctionAuthService.GetFunctionAuthInfo(3,System.Collections.Generic.List`1[System.String])", WLServices.Calls);
            Assert.False(page.Grid.ReadOnly);
        }

        [Fact]
        public void ABranchActorSeesNoHeadOfficeMenusAndATeamMemberOnlyReads()
        {
            WLServices.Answers["IUserService.IsHeadMarketingOrgan"] = args => false;
            WLServices.Answers["IMenuService.GetALLHeadOfficeMenuCode"] = args => new List<string> { "SA02" };
            WLServices.Answers["IFunctionAuthService.GetFilterCantAuth"] = args => "privilegeName <> 'Edit'";

            AuthGridRun page = new AuthGridRun().Run("actorType=User&actorID=3&treeId=T1&includeField=0&belongType=BelongGroup&type=User");

            Assert.Contains("IMenuService.FindOperationList(System.Collections.Generic.List`1[System.String])", WLServices.Calls);
            Assert.Equal(new[] { "功能点名称", "menuCode", "Add" }, Names(page.Grid.Columns));
            Assert.True(page.Grid.ReadOnly);
        }
    }
}
