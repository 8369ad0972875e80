<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="saleordertracegrid.aspx.cs" Inherits="SA_Report_SaleOrderTraceTool_SaleOrderTraceGrid" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="eap" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="tg" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.BAP.Web.UIControl" TagPrefix="bap" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr>
                <td>
                    <table>
                        <tr>
                            <td>
                                <asp:Label ID="lblSaleTipTitle" runat="server"></asp:Label>&nbsp;&nbsp;<eap:RefComboBox ID="combSaleVoucherType" runat="server" Width="110px" AllowInput="false" AllowAdd="false" DropDownPanelID="dropPanel" />
                                           </td>
                                           <td style="width:235px;padding-left:25px;">
                                               <asp:Label ID="lblPurchaseTipTitle" runat="server"></asp:Label>&nbsp;&nbsp;<eap:RefComboBox ID="combPurchaseVoucherType" runat="server" AllowInput="false" AllowAdd="false" Width="110px" DropDownPanelID="dropPanel" />
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td>
                    <eap:TabStrip ID="salePurchaseRadTabStrip" runat="server" MultiPageID="mpSale">
                        <Tabs>
                            <eap:Tab ID="tabSaleInfo" runat="server" PageViewID="pvSaleInfor" TotalRowVisible="true" />
                            <eap:Tab ID="tabSaleVoucher" runat="server" PageViewID="pvSaleVoucher" TotalRowVisible="true" />
                            <eap:Tab ID="tabPurchaseInfo" runat="server" PageViewID="pvPurchaseInfor" TotalRowVisible="true" />
                            <eap:Tab ID="tabPurchaseVoucher" runat="server" PageViewID="pvPurchaseVoucher" TotalRowVisible="true" />
                        </Tabs>
                    </eap:TabStrip>
                    <eap:MultiPage ID="mpSale" runat="server">
                        <eap:PageView ID="pvSaleInfor" runat="server">
                            <tg:MelverelGrid ID="gridSaleInfo" runat="server" Height="200px" Width="100%" ColumnSizeable="true" TotalRowVisible="true" />
                            <bap:GridPager ID="gridSaleInfoPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="0" />
                        </eap:PageView>
                        <eap:PageView ID="pvSaleVoucher" runat="server">
                            <tg:MelverelGrid ID="gridSaleVoucher" runat="server" Height="200px" Width="100%" ColumnSizeable="true" TotalRowVisible="true" />
                            <bap:GridPager ID="gridSaleVoucherPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="1" />
                        </eap:PageView>
                        <eap:PageView ID="pvPurchaseInfor" runat="server">
                            <tg:MelverelGrid ID="gridPurchaseInfo" runat="server" Height="200px" Width="100%" ColumnSizeable="true" TotalRowVisible="true" />
                            <bap:GridPager ID="gridPurchaseInfoPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="2" />
                        </eap:PageView>
                        <eap:PageView ID="pvPurchaseVoucher" runat="server">
                            <tg:MelverelGrid ID="gridPurchaseVoucher" runat="server" Height="200px" Width="100%" ColumnSizeable="true" TotalRowVisible="true" />
                            <bap:GridPager ID="gridPurchaseVoucherPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="3" />
                        </eap:PageView>
                    </eap:MultiPage>
                </td>
            </tr>
            <tr>
                <td>
                    <asp:Panel ID="storckPanel" runat="server">
                        <asp:Label ID="lblStockTipTitle" runat="server"></asp:Label>
                        <eap:RefComboBox ID="combProductVoucherType" runat="server" AllowInput="false" AllowAdd="false" Width="110px" DropDownPanelID="dropPanel" />
                        <eap:RefComboBox ID="combSupplyVoucherType" runat="server" AllowInput="false" AllowAdd="false" Width="110px" DropDownPanelID="dropPanel" />
                        <eap:RefComboBox ID="combConsignVoucherType" runat="server" AllowInput="false" AllowAdd="false" Width="110px" DropDownPanelID="dropPanel" />
                        <eap:RefComboBox ID="combOtherStockVoucherType" runat="server" AllowInput="false" AllowAdd="false" Width="110px" DropDownPanelID="dropPanel" />
                        <eap:RefComboBox ID="combConsignIssuanceVoucherType" runat="server" AllowInput="false" AllowAdd="false" Width="110px" DropDownPanelID="dropPanel" />
                    </asp:Panel>
                               
                                   </td>
                           </tr>
                           <tr>
                               <td>
                    <eap:TabStrip ID="stockMpRadTabStrip" runat="server" MultiPageID="mpStock">
                        <Tabs>
                            <eap:Tab ID="tabProductInfo" runat="server" PageViewID="pvProductInfor" />
                            <eap:Tab ID="tabProductVoucher" runat="server" PageViewID="pvProductVoucher" />
                            <eap:Tab ID="tabSupplyInfo" runat="server" PageViewID="pvSupplyInfor" />
                            <eap:Tab ID="tabSupplyVoucher" runat="server" PageViewID="pvSupplyVoucher" />
                            <eap:Tab ID="tabConsignInfo" runat="server" PageViewID="pvConsignInfor" />
                            <eap:Tab ID="tabConsignVoucher" runat="server" PageViewID="pvConsignVoucher" />
                            <eap:Tab ID="tabConsignIssuanceInfo" runat="server" PageViewID="pvConsignIssuanceInfor" />
                            <eap:Tab ID="tabConsignIssuanceVoucher" runat="server" PageViewID="pvConsignIssuanceVoucher" />
                            <eap:Tab ID="tabOtherStockInfo" runat="server" PageViewID="pvOtherStockInfor" />
                            <eap:Tab ID="tabOtherStockVoucher" runat="server" PageViewID="pvOtherStockVoucher" />
                        </Tabs>
                    </eap:TabStrip>
                    <eap:MultiPage ID="mpStock" runat="server">
                        <eap:PageView ID="pvProductInfor" runat="server">
                            <tg:MelverelGrid ID="gridProductInfo" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridProductInfoPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="4" />
                        </eap:PageView>
                        <eap:PageView ID="pvProductVoucher" runat="server">
                            <tg:MelverelGrid ID="gridProductVoucher" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridProductVoucherPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="5" />
                        </eap:PageView>
                        <eap:PageView ID="pvSupplyInfor" runat="server">
                            <tg:MelverelGrid ID="gridSupplyInfo" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridSupplyInfoPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="6" />
                        </eap:PageView>
                        <eap:PageView ID="pvSupplyVoucher" runat="server">
                            <tg:MelverelGrid ID="gridSupplyVoucher" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridSupplyVoucherPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="7" />
                        </eap:PageView>
                        <eap:PageView ID="pvOtherStockInfor" runat="server">
                            <tg:MelverelGrid ID="gridOtherStockInfo" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridOtherStockInfoPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="8" />
                        </eap:PageView>
                        <eap:PageView ID="pvOtherStockVoucher" runat="server">
                            <tg:MelverelGrid ID="gridOtherStockVoucher" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridOtherStockVoucherPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="9" />
                        </eap:PageView>
                        <eap:PageView ID="pvConsignInfor" runat="server">
                            <tg:MelverelGrid ID="gridConsignInfo" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridConsignInfoPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="10" />
                        </eap:PageView>
                        <eap:PageView ID="pvConsignVoucher" runat="server">
                            <tg:MelverelGrid ID="gridConsignVoucher" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridConsignVoucherPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="11" />
                        </eap:PageView>
                        <eap:PageView ID="pvConsignIssuanceInfor" runat="server">
                            <tg:MelverelGrid ID="gridConsignIssuanceInfo" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridConsignIssuanceInfoPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="12" />
                        </eap:PageView>
                        <eap:PageView ID="pvConsignIssuanceVoucher" runat="server">
                            <tg:MelverelGrid ID="gridConsignIssuanceVoucher" runat="server" ColumnSizeable="true" Height="185px" Width="100%" TotalRowVisible="true" />
                            <bap:GridPager ID="gridConsignIssuanceVoucherPager" runat="server" CanSetPageSize="true" PageSize="10" GridIndex="13" />
                        </eap:PageView>
                    </eap:MultiPage>
                </td>
            </tr>
        </table>
    <input type="hidden" id="ColumnSetName" runat="server" value="SaleOrderTraceRpt-SaleInfor" />
    <input type="hidden" id="GridDocName" runat="server" value="gridSaleInfor" />
<eap:DropDownComboList ID="dropPanel" runat="server" />
    </form>
   <script type='text/javascript' src='../../../js/statistics/statistics.js'></script>
</body>
</html>
