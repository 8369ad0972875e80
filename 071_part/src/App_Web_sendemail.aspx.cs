/*
 * Declares the send-email page on top of SendEmailControler, requests session state through
 * IRequiresSessionState, and reads its profile and application from the current request's Context.
 */
using System.Web.Profile;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.TUFO.FormReport.UIP;

   

public partial class FormReport_SendEmail : Ufida.T.TUFO.FormReport.UIP.SendEmailControler, global::System.Web.SessionState.IRequiresSessionState { 
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// The explicit cast throws InvalidCastException when Context.Profile is not a DefaultProfile.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile { get { return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile)); } }
    protected global::System.Web.HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }
}
