namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A validator of the page's form; like ASP.NET's validators, a label (its message) that can
    /// be switched off.
    /// </summary>
    public class CustomValidator : Label
    {
    }
}
