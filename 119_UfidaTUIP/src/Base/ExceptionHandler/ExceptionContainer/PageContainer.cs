/*
 * Registers error script text as a startup script on a page, and ignores a null page.
 */
using System.Web;
using Ufida.T.EAP.ErrorInfo;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Ufida.T.UIP.Base.ExceptionHandler.ExceptionContainer
{
    internal class PageContainer : IContainer
    {
        private Page page;

        internal PageContainer(Page p)
        {
            this.page = p;
        }
        public void Show(string exc)
        {
            if (this.page == null)
            {
                return;
            }
            // Keyed by the page type and "error_js", so only the first error in a request is
            // registered; true wraps the text in script tags.
            if (!this.page.ClientScript.IsStartupScriptRegistered(this.page.GetType(), "error_js"))
                this.page.ClientScript.RegisterStartupScript(this.page.GetType(), "error_js", exc, true);

        }
    }
}
