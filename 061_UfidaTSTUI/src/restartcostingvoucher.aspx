<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="restartcostingvoucher.aspx.cs" Inherits="Ufida.T.ST.UI.Stock_StockTools_RestartCostingVoucher" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.SearchControl" TagPrefix="search" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="melverel" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="grid" %>

<!Doctype html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <meta http-equiv="pragma" content="no-cache" />
    <meta http-equiv="Cache-Control" content="no-cache,must-revalidate" />
    <title>重新计价 </title>
</head>
<body style="background-color: #f9f9f9; height:530px;  overflow: hidden;" onload="SetHeight();"
    onunload="onClose();return false;"  >
    <form id="form1" runat="server" style="height:530px;">
    <table>
        <tr>
            <td>
                <div><img id="img_help" runat="server" style="cursor: hand; float: z-index:20000;" onclick="javascript:window.open('/tplus/WebHelp/TPlusHelp.htm#navigate=ST/STTool/AfreshPrice.htm','','')" /></div>
            </td>
        </tr>
    </table>
    <div id="pageContainer">
        <div id="filter" style="border-color: White; border-width: 1px">
          
            <search:SimpleSearchControl ID="Stock_RestartInventoryCosting" runat="server" SearchStyle="SimpleSearch" SearchName="Stock_RestartInventoryCosting" />
        </div>
         <table  border="0" cellspacing="0" cellpadding="0" 
            style="width:52.5%; font-size:12px;">      
    </table>        
        <span id="panel" runat="server" style="display:none;">
            <div>
                <table>
                    <tr>
                        <td>
                         <melverel:TabStrip ID="restartCostingTab" runat="server" MultiPageID="mpSale">
                             <Tabs>
                                 <melverel:Tab ID="tabInventoryInfo" runat="server" PageViewID="tabInventoryInfoPage" />
                                 <melverel:Tab ID="tabPorductInfo" runat="server" PageViewID="tabPorductInfoPage" />
                             </Tabs>
                         </melverel:TabStrip>
                         <melverel:MultiPage ID="mpSale" runat="server">
      <melverel:PageView ID="tabInventoryInfoPage" runat="server">
         <div id="list" style="margin:4px,4px,4px,4px";>
              <table border="0" cellpadding="0" cellspacing="0" style="width:100%;table-layout:fixed;">
             <tr>
             <td>
                  <grid:MelverelGrid ID="MelverelGrid1" runat="server" AutoKeepDtoState="true" Height="150px" SortOption="0" ColumnSizeable="true" AllowSorting="false" ReadOnly="false">
                      <Columns>
                          <grid:TextBoxColumn ColumnName="warehouseID" Width="130px" HeaderText="" AllowZero="true" MaxValue="" MinValue="" Name="warehouseID" ReadOnly="true" OnValueChange="" RefDataSource="" RefLinkField="" Title="" Visible="false" />
                          <grid:CheckBoxColumn ColumnName="isNeedAudit_b" Width="40px" HeaderText="" AllowZero="true" MaxValue="" MinValue="" Name="isNeedAudit_b" RefDataSource="" RefLinkField="" Title="" EditMode="0" HorizontalAlign="Center" OnClientClick="ClickCheckBox" ReadOnly="false" AllowSorting="false" />
                          <grid:TextBoxColumn ColumnName="warehouseCode" Width="100px" AllowZero="true" MaxValue="" MinValue="" Name="warehouseCode" ReadOnly="true" OnValueChange="" RefDataSource="" RefLinkField="" HeaderText="<%$ Resources:ST, ST_VoucherAuding_Code %>" Title="<%$ Resources:ST, ST_VoucherAuding_Code %>" />
                          <grid:TextBoxColumn ColumnName="warehouseName" Width="160px" AllowZero="true" MaxValue="" MinValue="" Name="warehouseName" ReadOnly="true" OnValueChange="" RefDataSource="" RefLinkField="" Title="" HeaderText="<%$ Resources:ST, ST_VoucherAuding_Name %>" />
                      </Columns>
                  </grid:MelverelGrid>
             </td>
             </tr>
              </table>
         </div>
      </melverel:PageView>
                                        <melverel:PageView ID="tabPorductInfoPage" runat="server">
         <div style="margin:4px,4px,4px,4px";>
              <table border="0" cellpadding="0" cellspacing="0" style="width:100%;table-layout:fixed;">
             <tr>
             <td>
                  <grid:MelverelGrid ID="MelverelGrid2" runat="server" ColumnSizeable="true" AutoKeepDtoState="true" ReadOnly="false" Height="150px" Width="95%" SortOption="0" AllowSorting="false" />
             </td>
             </tr>
              </table>
         </div>
                                        </melverel:PageView> 
                                        </melverel:MultiPage>
 
                        </td>
                        <td>
                            <asp:ImageButton ID="btUP" runat="server" ToolTip="上移(Ctrl+↑)" ImageUrl="~/TelbeDor/Ufida/images/ColumnSet/up-normal.png" OnClientClick="return LanMuSet_Click_Handler('up','0');" />
                            <br />
                            <asp:ImageButton ID="btDown" runat="server" ToolTip="下移(Ctrl+↓)" ImageUrl="~/TelbeDor/Ufida/images/ColumnSet/down-normal.png" OnClientClick="return LanMuSet_Click_Handler('down','0');" />
                        </td>
                    </tr>
                </table>
            </div>
        </span>
        <div id="operation" style="margin-right: 20px; margin-bottom: 5px; text-align: right;
            margin-top: 1px">
            <label id="lbltip">
            </label>
            <span style="margin-right: 8px">
                <asp:Button ID="btnSave" runat="server" CssClass="btn_normal" OnClientClick="return Check();" ToolTip="开始(Alt+S)" OnClick="btnSave_Click" />
            </span>
                <asp:Button ID="btnCancle" runat="server" CssClass="btn_normal" OnClientClick="Cancel();return false;" ToolTip="取消(Alt+C)" />
        </div>
        <melverel:Calculator ID="Calculator1" runat="server" />
        <melverel:DropDownComboList ID="DropDownComboList1" runat="server" />
        <melverel:DropDownGrid ID="DropDownGrid1" runat="server" />
    </div>
    <melverel:DropDownComboList ID="comboxPanel" runat="server" ShowAddButton="false" ShowEditButton="false" />
	<div style="display:none;">
		<asp:HiddenField ID="hfButtonUp_clientID" runat="server" ClientIDMode="Static" />
		<asp:HiddenField ID="hfButtonDown_clientID" runat="server" ClientIDMode="Static" />
		<asp:HiddenField ID="hfMelverelGrid1_clientID" runat="server" ClientIDMode="Static" />
		<asp:HiddenField ID="hfMelverelGrid2_clientID" runat="server" ClientIDMode="Static" />
	</div>
    </form>
</body>
</html>
