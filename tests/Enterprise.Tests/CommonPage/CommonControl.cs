using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// A common page control run in the tests' process as its host page runs it: made inside a
    /// page for a request of the query, its markup's controls built, then its Page_Load, with the
    /// services of the tests' registry.
    /// </summary>
    internal static class CommonControl
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Load<T>(string query, Action<T> host) where T : UserControl, new()
        {
            // Signed in and made before System.Web is used: once used, it reads its own
            // configuration in place of the tests' (see AAPage).
            HttpContext.Current = null;
            using (AA.AAPage.SignedIn())
            {
                T control = new T();
                Page page = new Page();
                typeof(HttpContext).GetField("provider_factory", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new GlobalResourceProviderFactory());
                HttpContext context = new HttpContext(new HttpRequest("", "http://127.0.0.1/page.aspx", query), new HttpResponse(new StringWriter()));
                HttpContext.Current = context;
                typeof(Page).GetMethod("SetContext", Members).Invoke(page, new object[] { context });
                control.InitializeAsUserControl(page);
                page.Controls.Add(control);
                host(control);
                try
                {
                    typeof(T).GetMethod("Page_Load", Members).Invoke(control, new object[] { control, EventArgs.Empty });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
                return control;
            }
        }

        public static TValue Get<TValue>(this Control control, string name)
        {
            FieldInfo field = control.GetType().GetField(name, Members);
            return (TValue)(field != null ? field.GetValue(control) : control.GetType().GetProperty(name, Members).GetValue(control));
        }
    }
}
