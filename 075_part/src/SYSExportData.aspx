<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SYSExportData.aspx.cs" Inherits="SYSExportData" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title><%=Resources.Account.Account1148%></title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="dataload" style="display:none;"></div>
        <div><%=LoadGroupRadio()%></div>
        <asp:GridView ID="ExportDataGrid" runat="server" AutoGenerateColumns="False" DataKeyNames="Name,Title,DisposalType"
            OnRowCreated="ExportDataGrid_RowCreated" OnRowDataBound="ExportDataGrid_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="CheckBoxAllSelect" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="CheckBoxSelect" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ModuleName" Visible="False" />
                <asp:TemplateField>
                    <ItemTemplate><%# Eval("Title") %><asp:TextBox ID="tbHidSql" runat="server" style="display:none;" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Name" Visible="False" />
                <asp:BoundField DataField="DisposalType" Visible="False" />
                <asp:TemplateField>
                    <ItemTemplate><asp:LinkButton ID="link2" runat="server" OnClientClick="return false;" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:CheckBox ID="CheckBoxStop" runat="server" Text="<%$Resources:Account,Account1172%>" />
        <asp:Label ID="PrintTips" runat="server" Visible="False" />
        <asp:Button ID="ButtOk" runat="server" OnClick="ButtOk_Click" Text="<%$Resources:Common, CommonOK%>" />
        <asp:Button ID="ButtCancel" runat="server" Text="<%$Resources:Common, CommonCancel%>" />
    </form>
</body>
</html>
