using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebControls.Grid;

/// <summary>
/// 下载账套 (~/SM/SetupAccount/DownloadAccount.aspx): the code-behind of the generated page class
/// (not shipped): the controls the page's markup builds.
/// </summary>
public class CommonPage_SetupAccount_DownloadAccount : Page
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected MelverelGrid AccountGrid;
    protected Label Label1;
    protected HtmlInputButton btnExit;
    protected DropDownComboList DropDownComboList1;
}
