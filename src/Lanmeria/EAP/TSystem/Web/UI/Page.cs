using System.Collections;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The page of the Lanmeria.EAP.TSystem web-control namespace: an ASP.NET page with a
    /// collection of values set for it while it runs (the exception handlers put the message of a
    /// handled exception under "exception").
    /// </summary>
    public class Page : System.Web.UI.Page
    {
        private readonly Hashtable colletion = new Hashtable();

        public Hashtable Colletion
        {
            get { return this.colletion; }
        }
    }
}
