using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

//后台业务数据引入
public partial class SYSImportData : System.Web.UI.Page
{
}
