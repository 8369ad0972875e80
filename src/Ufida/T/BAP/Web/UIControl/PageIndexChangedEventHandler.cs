namespace Ufida.T.BAP.Web.UIControl
{
    /// <summary>
    /// Handles GridPager.PageIndexChanged.
    /// </summary>
    public delegate void PageIndexChangedEventHandler(object source, PageIndexChangedEventArgs e);
}
