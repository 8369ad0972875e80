using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Ufida.T.BAP.Web.Util
{
    /// <summary>
    /// 帮助: the container of the page's help link, put at the top right of the page's form.
    /// </summary>
    public static class HelpControl
    {
        public static void PutContainer(Control form, string url)
        {
            PutContainer(form, url, 0);
        }

        /// <summary>
        /// Adds the container (id helpContainer) holding the page's URL to the form, top pixels down.
        /// </summary>
        public static void PutContainer(Control form, string url, int top)
        {
            HtmlGenericControl container = new HtmlGenericControl("div");
            container.ID = "helpContainer";
            container.Attributes["helpurl"] = url;
            container.Style["position"] = "absolute";
            container.Style["right"] = "0px";
            container.Style["top"] = top + "px";
            form.Controls.Add(container);
        }
    }
}
