namespace Ufida.T.Privilege.UI
{
    /// <summary>
    /// The controls of authgrid.aspx that the page's code uses (the designer half of the page).
    /// </summary>
    public partial class AuthGridPage
    {
        protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid AuthGrid;
    }
}
