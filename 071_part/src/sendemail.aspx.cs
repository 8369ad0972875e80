using System.Web.Profile;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.TUFO.FormReport.UIP;

public partial class FormReport_SendEmail : Ufida.T.TUFO.FormReport.UIP.SendEmailControler
{

}
