using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.WL;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.AccountInfo.DTO;
using Xunit;

namespace Enterprise.Tests.Cloud
{
    /// <summary>
    /// The page to choose the cloud organisation (069) as the site serves it (cloud services
    /// answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class SelectOrgSiteTests
    {
        private readonly Site site;

        public SelectOrgSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void PageAndItsAjaxMethodsRunWithoutTheCloud()
        {
            string html = site.Get("069_GZQ/src/GZQ/SelectOrg.aspx?code=abc&pageFrom=guide");
            // no token from the cloud: the page says so instead of listing organisations
            Assert.Contains("var hasSelOrg=2;var joinedOrgs='内部异常，请联系支持人员。';var pageFrom='guide';", html);
            Assert.Contains("/ajaxpro/SelectOrg,Enterprise.ashx", html);
            // Without the authorisation code the failure page says what is missing.
            Assert.Contains("<div id=\"msg\">参数authCode为空，请关闭页面后重试</div>", site.Get("069_GZQ/src/GZQ/SelectOrg.aspx"));

            Assert.Contains("orgError_请选择企业", site.Call("SelectOrg", "OpenSelectOrg", "{\"radioValue\":\"\",\"entName\":\"\",\"ykjFlag\":\"0\",\"mobile\":\"\"}")["error"].ToString());
            Assert.Equal("不存在的云平台账号u1", (string)site.Call("SelectOrg", "CheckMobileBeforeSyncYKJ", "{\"cloudUserId\":\"u1\"}")["value"]["message"]);
        }
    }

    /// <summary>
    /// The organisations offered and the binding to one, with the cloud services answered by
    /// WLServices. The page keeps its values in the session (TPContext.Current.Session), which
    /// needs a web request of a web application's domain: each test runs in one.
    /// </summary>
    public class SelectOrgTests
    {
        private static string InWebDomain(CrossAppDomainDelegate steps)
        {
            AppDomain domain = Site.WebDomain("selectorg", AppDomain.CurrentDomain.BaseDirectory);
            domain.DoCallBack(steps);
            return (string)domain.GetData("result");
        }

        /// <summary>
        /// A request of the signed-in user, the cloud answering the authorisation code with the
        /// token of cloud user u1, whose binding is allowed, the account not bound yet.
        /// </summary>
        private static IDisposable SignedIn()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "3", IsLogin = true, OrgId = "old", DataSource = "UFTData_demo" });
            IDisposable registration = session.Register();
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("SelectOrg.aspx", "", TextWriter.Null));
            WLServices.Answers["ICloudService.GetCloudUserToken"] = args => new CloudUserTokenDTO { cloudUserId = "u1", cloudAccessToken = "t1" };
            WLServices.Answers["ICollaborationAppService.BeforeBindToCloudUser"] = args => Tuple.Create(1, "");
            WLServices.Answers["ICloudAppService.GetCloudAppState"] = args => CloudAppStateEnum.NotBind;
            WLServices.Answers["IBuildInfo.GetProductBuildInfo"] = args => new ProductBuildInfo();
            return registration;
        }

        private static void Result(params object[] values)
        {
            AppDomain.CurrentDomain.SetData("result", string.Join("|", values));
        }

        [Fact]
        public void OnlyNamedOrganisationsWithoutATPlusAppAreOffered()
        {
            Assert.Equal("o1", InWebDomain(OfferOrganisations));
        }

        private static void OfferOrganisations()
        {
            using (SignedIn())
            {
                WLServices.Answers["ICloudService.GetCloudUserInfoByToken"] = args => "t1".Equals(args[0])
                    ? new CloudUserDTO { JoinedOrgIdDic = new Dictionary<string, string> { { "o1", "One" }, { "o2", "Two" }, { "o3", "" } } }
                    : null;
                WLServices.Answers["ICloudService.GetTPlusCloudOrgList"] = args => new List<string> { "o2" };
                Result(new SelectOrg().GetJoinedOrgs("code1", "13800000000").Keys.ToArray());
            }
        }

        [Fact]
        public void BindingToAnOrganisationJoinsItAndSyncsTheAccount()
        {
            Assert.Equal("RegistCloudOrgRetT.aspx?action=open|True|True|o1", InWebDomain(Bind));
        }

        private static void Bind()
        {
            using (SignedIn())
            {
                new SelectOrg().GetJoinedOrgs("code1", "13800000000");
                WLServices.Answers["IAccountOptionService.GetAccountInfo"] = args => new AccInformationDTO();
                string next = new SelectOrg().DoOpenSelectOrg("o1", "", "open", "0", "");
                Result(next,
                    WLServices.Calls.Contains("ICloudAppService.CreateAndJoinExistCloudOrg(3,Lanmeria.TP.EAP.Cloud.DTO.CloudUserTokenDTO,13800000000,o1)"),
                    WLServices.Calls.Contains("IAccountService.CheckAndSyncCloudEnterprise(UFTData_demo,,Start,old)"),
                    TPContext.Current.User.OrgId);
            }
        }

        [Fact]
        public void ABindingTheRulesRefuseIsSentToTheFailurePageWithItsReason()
        {
            Assert.Equal(string.Join("|",
                "orgError_企业名称不能超过50个汉字。",
                "企业名称不能包含.。．回车等特殊字符",
                "orgError_该企业已存在，请修改企业名称。",
                "帐套已绑定云企业，请重新登陆T+。"), InWebDomain(Refuse));
        }

        private static void Refuse()
        {
            using (SignedIn())
            {
                new SelectOrg().GetJoinedOrgs("code1", "13800000000");
                WLServices.Answers["ICloudService.GetCloudOrgIdyFullName"] = args => "Taken".Equals(args[0]) ? "o9" : "";
                List<object> reasons = new List<object>();
                foreach (string name in new[] { new string('企', 51), "A.B", "Taken" })
                {
                    reasons.Add(new SelectOrg().DoOpenSelectOrg("entName", name, "open", "0", "") + TPContext.Current.Session["RegistOrgRetF_msg"]);
                }
                WLServices.Answers["ICloudAppService.GetCloudAppState"] = args => CloudAppStateEnum.Using;
                reasons.Add(new SelectOrg().DoOpenSelectOrg("o1", "", "open", "0", "") + TPContext.Current.Session["RegistOrgRetF_msg"]);
                Result(reasons.Select(r => ((string)r).Replace("RegistOrgRetF.aspx", "")).ToArray());
            }
        }
    }
}
