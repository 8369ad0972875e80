using System.Threading;
using Lanmeria.EAP.TSystem.Web.UI;

/// <summary>
/// The resource helper of the DALDAVEL pages.
/// </summary>
public static class ResourceHelper_DALDAVEL
{
    /// <summary>
    /// Adds the resource script of each module (~/js/ResourceJs/module.culture.js, as EapTipHandler
    /// names it) to the page once.
    /// </summary>
    public static void RegisterJSResource(Page page, string[] modules)
    {
        string culture = Thread.CurrentThread.CurrentCulture.Name;
        foreach (string module in modules)
        {
            if (page.Items["TjsResource_" + module] == null)
            {
                page.ClientScript.RegisterClientScriptInclude(typeof(ResourceHelper_DALDAVEL), "TjsResource_" + module, page.ResolveUrl("~/js/ResourceJs/" + module + "." + culture + ".js"));
                page.Items["TjsResource_" + module] = "1";
            }
        }
    }
}
