namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// Tag names of HtmlTextWriter, with the values of ASP.NET's own names.
    /// </summary>
    public enum HtmlTextWriterTag
    {
        Div = (int)System.Web.UI.HtmlTextWriterTag.Div
    }
}
