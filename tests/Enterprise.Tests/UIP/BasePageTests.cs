using System;
using System.IO;
using System.Web;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.UIP.Base;
using Xunit;

namespace Enterprise.Tests.UIP
{
    public class BasePageTests
    {
        private static UserSession.Registration SignedIn(string user)
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = user, UserName = user, DataSource = "UFTData_1", IsLogin = true });
            return session.Register();
        }

        // A page of a new request (made outside one: Mono's ASP.NET reads no site config here).
        private static BasePage NewRequest()
        {
            HttpContext.Current = null;
            BasePage page = new BasePage();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            return page;
        }

        [Fact]
        public void PagesOfASessionShareItsSkinAndCache()
        {
            using (SignedIn("bob"))
            {
                BasePage page = NewRequest();
                page.ThemeName = "Blue";
                page.SetCache("menu", "k", "v");

                BasePage next = NewRequest();
                Assert.Equal("~/App_Themes/Blue/", next.SkinPath);
                Assert.Equal("v", next.GetCache("menu", "k"));
                next.RemoveCache("menu", "k");
                Assert.Null(next.GetCache("menu", "k"));
            }
            using (SignedIn("ann"))
            {
                BasePage other = NewRequest();
                Assert.Equal("~/App_Themes/Ufida/", other.SkinPath);
                Assert.Null(other.GetCache("menu", "k"));
            }
            HttpContext.Current = null;
        }
    }
}
