using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// A page of the AA archives run in the tests' process: its controls made as its markup makes
    /// them, then its Page_Load (or OnLoad) for a request of the query, with the services of the tests'
    /// registry (WLServices answers what a test sets).
    /// </summary>
    internal static class AAPage
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static UserSession.Registration SignedIn()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo", DataSource = "UFTData_demo", IsLogin = true });
            return session.Register();
        }

        public static T Load<T>(string query) where T : Page, new()
        {
            T page = Prepare<T>(query);
            try
            {
                MethodInfo load = typeof(T).GetMethod("Page_Load", Members);
                if (load != null)
                {
                    load.Invoke(page, new object[] { page, EventArgs.Empty });
                }
                else
                {
                    typeof(T).GetMethod("OnLoad", Members).Invoke(page, new object[] { EventArgs.Empty });
                }
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return page;
        }

        /// <summary>
        /// The page of a request for the query, with its controls, before its load.
        /// </summary>
        public static T Prepare<T>(string query) where T : Page, new()
        {
            // The page is made before System.Web is used: once used, it reads its own configuration
            // in place of the tests' (ServiceFactory reads its settings on first use). Outside the
            // site Mono's ASP.NET reads no application config: the resource factory web.config
            // names is set here.
            HttpContext.Current = null;
            T page = new T();
            typeof(HttpContext).GetField("provider_factory", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new GlobalResourceProviderFactory());
            HttpContext context = new HttpContext(new HttpRequest("", "http://127.0.0.1/page.aspx", query), new HttpResponse(new StringWriter()));
            HttpContext.Current = context;
            for (Type type = typeof(T); type != typeof(Page); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Control).IsAssignableFrom(field.FieldType) && field.GetValue(page) == null)
                    {
                        field.SetValue(page, Activator.CreateInstance(field.FieldType));
                    }
                }
            }
            typeof(Page).GetMethod("SetContext", Members).Invoke(page, new object[] { context });
            return page;
        }

        public static TValue Get<TValue>(this Page page, string name)
        {
            FieldInfo field = page.GetType().GetField(name, Members);
            return (TValue)(field != null ? field.GetValue(page) : page.GetType().GetProperty(name, Members).GetValue(page));
        }
    }
}
