/// <summary>
/// The controls of GroupCard.aspx that the page's code uses (the designer half of the page).
/// </summary>
public partial class SM_Privilege_GroupCard
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl card;
}
