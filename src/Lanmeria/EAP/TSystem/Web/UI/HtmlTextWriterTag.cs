namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// Tag names of HtmlTextWriter, with the values of ASP.NET's own names.
    /// </summary>
    public enum HtmlTextWriterTag
    {
        Div = (int)System.Web.UI.HtmlTextWriterTag.Div,
        A = (int)System.Web.UI.HtmlTextWriterTag.A,
        Img = (int)System.Web.UI.HtmlTextWriterTag.Img,
        Input = (int)System.Web.UI.HtmlTextWriterTag.Input,
        Select = (int)System.Web.UI.HtmlTextWriterTag.Select,
        Table = (int)System.Web.UI.HtmlTextWriterTag.Table,
        Textarea = (int)System.Web.UI.HtmlTextWriterTag.Textarea
    }
}
