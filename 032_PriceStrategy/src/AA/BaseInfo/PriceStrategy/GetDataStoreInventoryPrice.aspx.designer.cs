namespace AA.BaseInfo.PriceStrategy
{
    public partial class BaseInfo_PriceStrategy_GetDataStoreInventoryPrice
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fieldPartner;

        protected global::System.Web.UI.WebControls.CheckBox cbStore;

        protected global::System.Web.UI.WebControls.Label lblStoreType;

        protected global::Ufida.T.EAP.WebControls.RefComboBox refComboStoreType;

        protected global::Ufida.T.EAP.WebControls.DropDownComboList DropDownComboStoreType;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden storeAuth;

        protected global::System.Web.UI.WebControls.CheckBox cbProperty;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::Ufida.T.EAP.WebControls.MultiRefTextBox MultiRefProperty;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

        protected global::System.Web.UI.WebControls.CheckBox cbType1;

        protected global::Ufida.T.EAP.WebControls.RefComboBox refType1;

        protected global::Ufida.T.EAP.WebControls.RefComboBox refType2;

        protected global::System.Web.UI.WebControls.CheckBox cbInventoryClass;

        protected global::Ufida.T.EAP.WebControls.MultiRefTextBox refInventoryClass;

        protected global::System.Web.UI.WebControls.CheckBox cbInventory;

        protected global::Ufida.T.EAP.WebControls.RefComboBox refInventory1;

        protected global::Ufida.T.EAP.WebControls.RefComboBox refInventory2;

        protected global::Ufida.T.EAP.WebControls.MultiRefTextBox refMutiInventory;

        protected global::System.Web.UI.WebControls.CheckBox cbSaleUnit;

        protected global::System.Web.UI.WebControls.CheckBox cbPurchaseUnit;

        protected global::System.Web.UI.WebControls.CheckBox cbRetailUnit;

        protected global::System.Web.UI.WebControls.CheckBox cbAllUnit;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl getCountFS;

        protected global::System.Web.UI.WebControls.Literal Literal2;

        protected global::System.Web.UI.WebControls.TextBox txtGetCount;

        protected global::System.Web.UI.WebControls.Button btnOK;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::Ufida.T.EAP.WebControls.DropDownGrid ddg;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span1;
    }
}
