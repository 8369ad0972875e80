namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// Horizontal alignment, with the values of ASP.NET's own names.
    /// </summary>
    public enum HorizontalAlign
    {
        Left = (int)System.Web.UI.WebControls.HorizontalAlign.Left,
        Right = (int)System.Web.UI.WebControls.HorizontalAlign.Right
    }
}
