namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// Attribute names of HtmlTextWriter, with the values of ASP.NET's own names.
    /// </summary>
    public enum HtmlTextWriterAttribute
    {
        Id = (int)System.Web.UI.HtmlTextWriterAttribute.Id
    }
}
