<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="App_Web_reftreeselect.ascx.eb7bfc97.cs.dll.C_.cs" Inherits="CommonPage_RefTreeSelect" %>
 
<style> 
    table[id$=tbTreeSlect] {
        height:calc(100% - 40px);
        height:-moz-calc(100% - 40px);
	    height:-webkit-calc(100% - 40px);
    }
</style>
<div class="container5_5_10_5" style="width: 100%;" id="divTreeContainer">
    <table id="tbTreeSlect" runat="server" align="center" class="table" style=" width: 100%; background-color: #f9f9f9;">
        <tr>
            <td width="100%" colspan="2" style="border: solid 1px #c2d3df;">
            </td>
        </tr>
    </table>
        <div style="width: 100%; height: 30px;padding:3px 0;" class="clearfixs">
            <div style="float:left">
                <asp:CheckBox ID="cbCover" runat="server" ClientIDMode="Static" Class="" Text="<%$ Resources:Common, CommonCover %>" />
            </div>
            <div style="float:right">
                <asp:Button ID="btnSelect" runat="server" CssClass="btn_normal big" ClientIDMode="Static" AccessKey="o" OnClientClick="TreeSelectClick(); return false;" Text="<%$ Resources:Common, CommonOK %>" ToolTip="<%$ Resources:Common, CommonOK_Tip %>" />
                <asp:Button ID="btnCancel" runat="server" CssClass="btn_normal big" ClientIDMode="Static" AccessKey="c" OnClientClick="TreeCancelClick(); return false;" Text="<%$ Resources:Common, CommonCancel %>" ToolTip="<%$ Resources:Common, CommonCancel_Tip %>" />
            </div>
        </div>
</div>
<input type="hidden" id="ArrRefTreeSetData" runat="server" clientidmode="Static" />
<input type="hidden" id="IsTreeMultiMode" runat="server" clientidmode="Static" />
<input type="hidden" id="IsReturnXmlFormat" runat="server" clientidmode="Static" />
<input type="hidden" id="IsAutoClose" runat="server" clientidmode="Static" />
<input type="hidden" id="TreeSelectUserControlLoadSuccess" runat="server" clientidmode="Static" />
