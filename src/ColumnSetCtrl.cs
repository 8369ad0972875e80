using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// The controls of ColumnSetCtrl.ascx that the code-behind uses (the markup's designer half, not
/// shipped; the generated ASP.commonpage_columnsetctrl_ascx makes them).
/// </summary>
public partial class ColumnSetCtrl
{
    protected HtmlTableCell td1;
    protected ImageButton btTop;
    protected ImageButton btUP;
    protected ImageButton btDown;
    protected ImageButton btBottom;
    protected CheckBox cbIsShowDetail;
    protected Label lbShowDetail;
    protected CheckBox chkShowFirst;
}
