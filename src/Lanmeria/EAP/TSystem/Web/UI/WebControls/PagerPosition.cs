namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// Where a pager is placed, with the values of ASP.NET's own names.
    /// </summary>
    public enum PagerPosition
    {
        Bottom = (int)System.Web.UI.WebControls.PagerPosition.Bottom,
        Top = (int)System.Web.UI.WebControls.PagerPosition.Top,
        TopAndBottom = (int)System.Web.UI.WebControls.PagerPosition.TopAndBottom
    }
}
