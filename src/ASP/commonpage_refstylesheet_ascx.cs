namespace ASP
{
    /// <summary>
    /// ~/CommonPage/RefStyleSheet.ascx, the user control with which pages reference the theme's
    /// style sheets, on its code-behind (101's CommonPage_RefStyleSheet, which names the theme).
    /// Its markup is not shipped; the pages' theme ("Ufida") links the sheets.
    /// </summary>
    public class commonpage_refstylesheet_ascx : CommonPage_RefStyleSheet
    {
    }
}
