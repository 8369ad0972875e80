using System.Web.UI.WebControls;

/// <summary>
/// The controls of ConfirmPromotionPrice.aspx that the code-behind uses (the markup's designer
/// half, not shipped).
/// </summary>
public partial class UA_CommonPage_ConfirmPromotionPrice
{
    protected Label lblTitle;
    protected Ufida.T.EAP.WebControls.Grid.MelverelGrid MelverelGrid;
    protected Button btnColumnSet;
    protected Button btnYes;
    protected Button btnNo;
}
