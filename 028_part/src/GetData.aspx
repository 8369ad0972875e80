<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="getdata.aspx.cs" Inherits="BaseInfo_PriceStrategy_GetData" EnableEventValidation="false" %>
<%-- The markup is not shipped: the plainest page with the controls the code-behind uses. --%>
<!DOCTYPE html>
<html>
<head runat="server">
    <title><%= GetGlobalResourceObject("AA", "AA_Price_GetData") %></title>
</head>
<body>
    <form id="form1" runat="server">
    <fieldset id="fieldPartner" runat="server">
        <legend><%= type1 %></legend>
        <div style="display: <%= typeClass %>">
            <asp:Label ID="cbAttribute" runat="server" />
            <cc1:RefComboBox ID="rcbAccount" runat="server" />
        </div>
        <asp:CheckBox ID="cbTypeClass1" runat="server" />
        <cc1:MultiRefTextBox ID="refClass1" runat="server" />
        <asp:CheckBox ID="cbType1" runat="server" />
        <cc1:RefComboBox ID="refType1" runat="server" /> — <cc1:RefComboBox ID="refType2" runat="server" />
    </fieldset>
    <fieldset>
        <asp:CheckBox ID="cbInventoryClass" runat="server" />
        <cc1:MultiRefTextBox ID="refInventoryClass" runat="server" />
        <asp:CheckBox ID="cbInventory" runat="server" />
        <cc1:RefComboBox ID="refInventory1" runat="server" /> — <cc1:RefComboBox ID="refInventory2" runat="server" />
        <div style="display: <%= inventoryNew %>"><asp:CheckBox ID="cbInventoryNew" runat="server" /></div>
    </fieldset>
    <fieldset>
        <div style="display: <%= unitSaleVisible %>"><asp:CheckBox ID="cbSaleUnit" runat="server" Checked="True" /></div>
        <div style="display: <%= unitPurchaseVisible %>"><asp:CheckBox ID="cbPurchaseUnit" runat="server" /></div>
        <div style="display: <%= unitRetailVisible %>"><asp:CheckBox ID="cbRetailUnit" runat="server" /></div>
        <div><asp:CheckBox ID="cbAllUnit" runat="server" /></div>
        <div style="display: <%= processVisible %>"><asp:CheckBox ID="processCheckbox" runat="server" /></div>
    </fieldset>
    <fieldset id="getCountFS" runat="server">
        <asp:TextBox ID="txtGetCount" runat="server" Text="500" />
    </fieldset>
    <asp:Button ID="btnOK" runat="server" OnClientClick="return false;" />
    <asp:Button ID="btnCancel" runat="server" OnClientClick="window.close();return false;" />
    <cc1:DropDownGrid ID="ddg" runat="server" />
    </form>
</body>
</html>
