namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// A control that loads its posted values: ASP.NET's own contract, so the page hands them on.
    /// </summary>
    public interface IPostBackDataHandler : System.Web.UI.IPostBackDataHandler
    {
    }
}
