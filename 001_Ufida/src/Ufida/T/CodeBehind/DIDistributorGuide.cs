/*
 * Builds a table of menu links for client script, keyed by hyperlink control id. Each entry is an
 * anonymous object whose title and url are read as strings from the global resource file DI
 * through HttpContext.GetGlobalResourceObject, using the request's UI culture. AjaxPro exposes the
 * method to the browser and returns the dictionary to the caller as JSON, with each link's text
 * and target under the property names title and url.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Web;
using AjaxPro;
using System.Web.UI.HtmlControls;

namespace Ufida.T.CodeBehind
{
    /// <summary>
    /// This value is the script object name the client uses to reach the class, so changing it
    /// changes the name that client script must call.
    /// </summary>
    [AjaxNamespace("_DIDistributorGuide")]
    public class DIDistributorGuide
    {
        /// <summary>
        /// Takes no input and keeps no state, so every call rebuilds the same dictionary from the
        /// current resources.
        /// </summary>
        [AjaxMethod()]
        public object GetDynamicValues() 
        {
            // Keys are client control ids and must be unique, because Dictionary.Add throws
            // ArgumentException on a repeated key; each new link needs a fresh id.
            Dictionary<string, object> dicResult = new Dictionary<string, object>();
            #region 进销存 菜单定义

            // Every id is hl_ followed by a code and two two-digit parts, but the resource keys
            // are chosen one by one and need not match the id, e.g. hl_DI1015_01_01 takes its
            // title from DI10_Text_01.
            dicResult.Add("hl_AA1000_01_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "AA1000_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "AA1000_URL").ToString()
                }
            );
            dicResult.Add("hl_PU02_01_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "PU02_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "PU02_URL").ToString()
                }
            );
            dicResult.Add("hl_SA03_01_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "SA03_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "SA03_URL").ToString()
                }
            );
            dicResult.Add("hl_DI1015_01_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI10_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI1015_URL").ToString()
                }
            );
            dicResult.Add("hl_DI20_01_01",
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI20_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI20_URL").ToString()
                }
            );
            dicResult.Add("hl_DI3540_01_01",
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI3540_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI3540_URL").ToString()
                }
            );
            dicResult.Add("hl_DI25_02_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI25_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI25_URL").ToString()
                }
            );
            // This entry and hl_DI25_02_01 share the target DI25_URL but differ in title.
            dicResult.Add("hl_DI25_02_02", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI25_Text_02").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI25_URL").ToString()
                }
            );
            // Uses the same title and URL resources as hl_DI1015_01_01, and hl_DI20_02_01 likewise
            // repeats hl_DI20_01_01, so each pair of ids gets identical links.
            dicResult.Add("hl_DI1015_02_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI10_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI1015_URL").ToString()
                }
            );
            dicResult.Add("hl_DI20_02_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI20_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI20_URL").ToString()
                }
            );
            dicResult.Add("hl_DI3525_02_01", 
                new
                {
                    title = HttpContext.GetGlobalResourceObject("DI", "DI3525_Text_01").ToString(),
                    url = HttpContext.GetGlobalResourceObject("DI", "DI3525_URL").ToString()
                }
            );
            #endregion
            // Returned as object so that AjaxPro serializes the dictionary as a map from control
            // id to link.
            return dicResult;
        }
    }
}
