// The controls of userCard.aspx that the code-behind uses (the page is precompiled:
// CodeBehind, not CodeFile).
public partial class SM_Privilege_UserCard
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl card;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInfo;

    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidGroupIsWebIsMobile;
}
