namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The outer SaaS platform: the menus it opens to a tenant.
    /// </summary>
    public interface IOuterSaasSvc
    {
        /// <summary>
        /// 0 with the menus as JSON in apiData; any other code on failure.
        /// </summary>
        int TryGetMenuList(string tenantId, out string apiData);
    }
}
