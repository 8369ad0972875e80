namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// How a text box takes its text, with the values of ASP.NET's own names.
    /// </summary>
    public enum TextBoxMode
    {
        SingleLine = (int)System.Web.UI.WebControls.TextBoxMode.SingleLine,
        MultiLine = (int)System.Web.UI.WebControls.TextBoxMode.MultiLine
    }
}
