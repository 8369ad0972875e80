using System.Web.UI;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 报表工具条控件: the place of the report page's toolbar, which the page's script fills
    /// (the toolbar itself is the page's startup script and its toolbar strings).
    /// </summary>
    public class FormReportToolBar : Control
    {
    }
}
