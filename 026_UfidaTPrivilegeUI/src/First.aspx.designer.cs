namespace Ufida.T.Privilege.UI
{
    public partial class First
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton GroupAdd;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton GroupModify;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton GroupDelete;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton UserAdd;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton UserModify;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton UserDel;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAuth;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnMobileAuth;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInfo;

        protected global::System.Web.UI.WebControls.Label lblIntroduction;

        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
