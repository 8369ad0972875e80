/// <summary>
/// The controls of SaleOrderTraceGrid.aspx that the page's code uses (the designer half of the page).
/// </summary>
public partial class SA_Report_SaleOrderTraceTool_SaleOrderTraceGrid
{
    protected global::System.Web.UI.WebControls.Label lblSaleTipTitle;

    protected global::Ufida.T.EAP.WebControls.RefComboBox combSaleVoucherType;

    protected global::System.Web.UI.WebControls.Label lblPurchaseTipTitle;

    protected global::Ufida.T.EAP.WebControls.RefComboBox combPurchaseVoucherType;

    protected global::Ufida.T.EAP.WebControls.TabStrip salePurchaseRadTabStrip;

    protected global::Ufida.T.EAP.WebControls.Tab tabSaleInfo;

    protected global::Ufida.T.EAP.WebControls.Tab tabSaleVoucher;

    protected global::Ufida.T.EAP.WebControls.Tab tabPurchaseInfo;

    protected global::Ufida.T.EAP.WebControls.Tab tabPurchaseVoucher;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridSaleInfo;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridSaleInfoPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridSaleVoucher;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridSaleVoucherPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridPurchaseInfo;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridPurchaseInfoPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridPurchaseVoucher;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridPurchaseVoucherPager;

    protected global::System.Web.UI.WebControls.Label lblStockTipTitle;

    protected global::Ufida.T.EAP.WebControls.RefComboBox combProductVoucherType;

    protected global::Ufida.T.EAP.WebControls.RefComboBox combSupplyVoucherType;

    protected global::Ufida.T.EAP.WebControls.RefComboBox combConsignVoucherType;

    protected global::Ufida.T.EAP.WebControls.RefComboBox combOtherStockVoucherType;

    protected global::Ufida.T.EAP.WebControls.RefComboBox combConsignIssuanceVoucherType;

    protected global::Ufida.T.EAP.WebControls.TabStrip stockMpRadTabStrip;

    protected global::Ufida.T.EAP.WebControls.Tab tabProductInfo;

    protected global::Ufida.T.EAP.WebControls.Tab tabProductVoucher;

    protected global::Ufida.T.EAP.WebControls.Tab tabSupplyInfo;

    protected global::Ufida.T.EAP.WebControls.Tab tabSupplyVoucher;

    protected global::Ufida.T.EAP.WebControls.Tab tabConsignInfo;

    protected global::Ufida.T.EAP.WebControls.Tab tabConsignVoucher;

    protected global::Ufida.T.EAP.WebControls.Tab tabConsignIssuanceInfo;

    protected global::Ufida.T.EAP.WebControls.Tab tabConsignIssuanceVoucher;

    protected global::Ufida.T.EAP.WebControls.Tab tabOtherStockInfo;

    protected global::Ufida.T.EAP.WebControls.Tab tabOtherStockVoucher;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridProductInfo;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridProductInfoPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridProductVoucher;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridProductVoucherPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridSupplyInfo;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridSupplyInfoPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridSupplyVoucher;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridSupplyVoucherPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridOtherStockInfo;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridOtherStockInfoPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridOtherStockVoucher;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridOtherStockVoucherPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridConsignInfo;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridConsignInfoPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridConsignVoucher;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridConsignVoucherPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridConsignIssuanceInfo;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridConsignIssuanceInfoPager;

    protected global::Ufida.T.EAP.WebControls.Grid.MelverelGrid gridConsignIssuanceVoucher;

    protected global::Ufida.T.BAP.Web.UIControl.GridPager gridConsignIssuanceVoucherPager;
}
