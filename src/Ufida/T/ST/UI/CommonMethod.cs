using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using Ufida.T.EAP.Aop;
using Ufida.T.ST.Interface;

namespace Ufida.T.ST.UI
{
    /// <summary>
    /// 库存页面的公共方法
    /// </summary>
    public static class CommonMethod
    {
        /// <summary>
        /// The page's query string ("name=value&amp;…") decoded.
        /// </summary>
        public static string GetrequestQueryString(string queryString)
        {
            return HttpUtility.UrlDecode(queryString ?? string.Empty);
        }

        /// <summary>
        /// The value of the name in a query string ("name=value&amp;…"); empty when it has none.
        /// </summary>
        public static string GetrequestQueryStringValue(string queryString, string name)
        {
            foreach (string pair in (queryString ?? string.Empty).Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0 && pair.Substring(0, i) == name)
                {
                    return pair.Substring(i + 1);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The rows a grid posted back (a JSON array of its row DTOs); none for an empty value.
        /// </summary>
        public static List<T> GetDto<T>(string dtoArray)
        {
            if (string.IsNullOrEmpty(dtoArray))
            {
                return new List<T>();
            }
            return JsonConvert.DeserializeObject<List<T>>(dtoArray) ?? new List<T>();
        }

        /// <summary>
        /// Shows the message in an alert once the page has loaded (one message per key).
        /// </summary>
        public static void ShowMessage(string message, string key, Page page)
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), key,
                "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');", true);
        }

        /// <summary>
        /// Runs the inventory costing of the filter; true when it was done.
        /// </summary>
        public static bool SaveInventoryCostingVouch(Dictionary<string, object> filterCondition)
        {
            return ServiceFactory.getService<IInventoryCosting>().SaveInventoryCostingVouch(filterCondition);
        }
    }
}
