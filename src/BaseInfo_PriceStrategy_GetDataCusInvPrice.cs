using System.Web.UI.WebControls;
using Ufida.T.EAP.WebControls;

/// <summary>
/// The controls of GetDataCusInvPrice.aspx that the code-behind uses (the markup's designer half,
/// not shipped).
/// </summary>
public partial class BaseInfo_PriceStrategy_GetDataCusInvPrice
{
    protected CheckBox cbPartnerClass;
    protected MultiRefTextBox refPartnerClass;
    protected CheckBox cbCustomer;
    protected RefComboBox refCustomer1;
    protected RefComboBox refCustomer2;
    protected CheckBox cbInventoryClass;
    protected MultiRefTextBox refInventoryClass;
    protected CheckBox cbInventory;
    protected RefComboBox refInventory1;
    protected RefComboBox refInventory2;
    protected RefComboBox refComboCorBand;
    protected CheckBox cbSaleUnit;
    protected CheckBox cbPurchaseUnit;
    protected CheckBox cbAllUnit;
    protected Button btnOK;
    protected Button btnCancel;
}
