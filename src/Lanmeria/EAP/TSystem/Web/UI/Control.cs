namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The control of the Lanmeria.EAP.TSystem web-control namespace, over ASP.NET's own control.
    /// </summary>
    public class Control : System.Web.UI.Control
    {
    }
}
