using Lanmeria.EAP.TSystem.Web.UI;

/// <summary>
/// The resource helper of the DALDAVEL pages.
/// </summary>
public static class ResourceHelper_DALDAVEL
{
    /// <summary>
    /// Adds the resource script of each module to the page once, as ResourceHelper does.
    /// </summary>
    public static void RegisterJSResource(Page page, string[] modules)
    {
        ResourceHelper.RegisterJSResource(page, modules);
    }
}
