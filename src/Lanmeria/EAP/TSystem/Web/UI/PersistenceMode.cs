namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// Where a property is persisted in markup, with the values of ASP.NET's own names.
    /// </summary>
    public enum PersistenceMode
    {
        InnerProperty = (int)System.Web.UI.PersistenceMode.InnerProperty
    }
}
