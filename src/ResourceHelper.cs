using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.Web.UI;

/// <summary>
/// Reads the texts of the resource data by module name: module "Account" is the resource
/// "Resources.Account" that Resources.Account reads too.
/// </summary>
public static class ResourceHelper
{
    private static readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();

    public static string GetResourceValue(string module, string key)
    {
        ResourceManager manager;
        lock (managers)
        {
            if (!managers.TryGetValue(module, out manager))
            {
                manager = new ResourceManager("Resources." + module, typeof(ResourceHelper).Assembly);
                managers[module] = manager;
            }
        }
        return manager.GetString(key);
    }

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
                page.ClientScript.RegisterClientScriptInclude(typeof(ResourceHelper), "TjsResource_" + module, page.ResolveUrl("~/js/ResourceJs/" + module + "." + culture + ".js"));
                page.Items["TjsResource_" + module] = "1";
            }
        }
    }
}
