using System.Web.UI;

namespace ASP
{
    /// <summary>
    /// ~/CommonPage/RefStyleSheet.ascx, the user control with which pages reference the theme's
    /// style sheets. Its markup is not shipped; the pages' theme ("Ufida") links the sheets.
    /// </summary>
    public class commonpage_refstylesheet_ascx : UserControl
    {
    }
}
