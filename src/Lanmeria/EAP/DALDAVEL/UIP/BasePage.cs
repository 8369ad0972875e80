using System;
using System.IO;
using System.Linq;
using System.Web;
using Lanmeria.EAP.DALDAVEL.Base;
using Lanmeria.EAP.DALDAVEL.Base.Contexts;
using Lanmeria.EAP.DALDAVEL.Base.Results;
using Lanmeria.EAP.TSystem.Web.UI;
using Newtonsoft.Json;

namespace Lanmeria.EAP.DALDAVEL.UIP
{
    /// <summary>
    /// The page base of the DALDAVEL pages. A page adds its controls in Page_PreLoad (wired by
    /// name, as Page_Load is) and hands its results on in Page_LoadComplete; the texts of its
    /// ReplaceTextResults take the place of their placeholders when the page is rendered.
    /// </summary>
    public class BasePage : Page
    {
        private readonly PageLoadContext loadContext = new PageLoadContext();

        /// <summary>
        /// The current request, also while a method of the page runs for an AjaxPro call.
        /// </summary>
        public new HttpRequest Request
        {
            get { return HttpContext.Current.Request; }
        }

        protected virtual void Page_PreLoad()
        {
        }

        /// <summary>
        /// Hands on the message of an exception that a handler put in Colletion as an alert.
        /// </summary>
        protected virtual void Page_LoadComplete(PageLoadContext context)
        {
            if (this.Colletion["exception"] != null)
            {
                this.ClientScript.RegisterStartupScript(typeof(BasePage), "exception", "alert(" + JsonConvert.SerializeObject(this.Colletion["exception"].ToString()) + ");", true);
            }
        }

        /// <summary>
        /// Adds a control to the page's form, or to the page when it has none.
        /// </summary>
        public void AddControls(Control control)
        {
            (this.Form ?? (System.Web.UI.Control)this).Controls.Add(control);
        }

        /// <summary>
        /// Adds a script of the site (a path from its root) to the page.
        /// </summary>
        public void AddJsFile(string path)
        {
            this.ClientScript.RegisterClientScriptInclude(typeof(BasePage), path, this.ResolveUrl("~/" + path));
        }

        public new string GetGlobalResourceObject(string classKey, string resourceKey)
        {
            return ResXResourceProvider.CreateGlobalResourceManager(classKey).GetString(resourceKey);
        }

        /// <summary>
        /// Links the common stylesheet of the user's skin into the page.
        /// </summary>
        public void RegCtlCss(System.Web.UI.Page p)
        {
            new Ufida.T.EAP.UIP.Base.BasePage().RegCtlCss(p);
        }

        protected override void OnLoadComplete(EventArgs e)
        {
            base.OnLoadComplete(e);
            this.Page_LoadComplete(this.loadContext);
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            StringWriter text = new StringWriter();
            base.Render(new System.Web.UI.HtmlTextWriter(text));
            string html = text.ToString();
            foreach (ReplaceTextResult result in this.loadContext.Results.OfType<ReplaceTextResult>())
            {
                html = html.Replace("{" + result.Id + "}", result.Text);
            }
            writer.Write(html);
        }
    }
}
