using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Ufida.T.EAP.Data;

namespace Enterprise.Tests.Privilege
{
    internal static class PrivilegeSite
    {
        /// <summary>
        /// An AjaxPro call of a page's method, as the client core posts it.
        /// </summary>
        public static JToken Call(this Site site, string type, string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/" + type + ",Enterprise.ashx") { Content = new StringContent(json, Encoding.UTF8, "text/plain") };
            request.Headers.Add("X-AjaxPro-Method", method);
            return JObject.Parse(site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Runs the page's Page_Load on a request of the query from the privilege pages, as the
        /// page's request and response would give it (without the web configuration the page's own
        /// processing reads).
        /// </summary>
        public static T Run<T>(this T page, string query) where T : Page
        {
            HttpContext.Current = new HttpContext(new Referred(query));
            foreach (object part in new object[] { HttpContext.Current, HttpContext.Current.Request, HttpContext.Current.Response })
            {
                typeof(Page).GetField("_" + part.GetType().Name.Substring(4).ToLower(), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, part);
            }
            try
            {
                page.GetType().GetMethod("Page_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            finally
            {
                HttpContext.Current = null;
            }
            return page;
        }

        public class Referred : SimpleWorkerRequest
        {
            public Referred(string query) : base("/", AppDomain.CurrentDomain.BaseDirectory, "page.aspx", query, TextWriter.Null)
            {
            }

            public override string GetKnownRequestHeader(int index)
            {
                return index == HeaderReferer ? "http://127.0.0.1/tplus/v2/sm/privilege/groupcard.aspx" : base.GetKnownRequestHeader(index);
            }
        }

        /// <summary>
        /// A table of the columns named and the rows given, as a service returns it.
        /// </summary>
        public static UFTable Table(string columns, params object[][] rows)
        {
            DataTable table = new DataTable();
            foreach (string column in columns.Split(','))
            {
                table.Columns.Add(column);
            }
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            return new UFTable(table);
        }
    }
}
