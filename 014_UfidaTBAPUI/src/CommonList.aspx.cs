/*
 * Returns the page's list-view controls to its base page under fixed string keys, and names the
 * page's view "commonList".
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace Ufida.T.BAP.UI
{
    public partial class CommonList : Ufida.T.BAP.Web.Base.MelverelPage, IRequiresSessionState
    {
        /// <summary>
        /// Each call builds a new dictionary mapping key names to this page's server controls.
        /// Dictionary.Add throws on a repeated key, so every key added here must stay distinct.
        /// </summary>
        protected override Dictionary<string, Control> CollectControls()
        {
            Dictionary<string, Control> controlList = new Dictionary<string, Control>();
            controlList.Add("gridContainer", gridContainer);
            controlList.Add("grid-bottom", gridBottom);
            controlList.Add("searchContainer", searchContainer);
            controlList.Add("search", SimpleSearchControl1);
            controlList.Add("searchButton", Search);
            controlList.Add("filterSetButton", FilterSet);
            controlList.Add("grid-header", gridHeader);
            controlList.Add("operationZone", operationZone);
            return controlList;
        }
        protected override string ViewName
        {
            get
            {
                // The same constant is returned on every read.
                return "commonList";
            }
        }
    }
}
