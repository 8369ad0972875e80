<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RefDataSelect.ascx.cs" Inherits="CommonPage_RefDataSelect" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="cc" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="grid" %>
<cc:RefComboBox ID="dpSearchColumnName" runat="server" />
<asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnSearch2" runat="server" />
<asp:CheckBox ID="cbDisabled" runat="server" />
<div id="tdDisabled" runat="server"></div>
<asp:Button ID="btnAdd" runat="server" />
<asp:Button ID="btnEdit" runat="server" />
<asp:Button ID="btnColumnSet" runat="server" />
<div id="tbTreeContainer" runat="server"></div>
<div id="tdTree" runat="server"></div>
<img id="imgSplit" runat="server" alt="" />
<grid:MelverelGrid ID="sgRefSelect" runat="server" />
<div id="divPageItem" runat="server"></div>
<asp:CheckBox ID="cbCover1" runat="server" />
<div id="tdContinueSelectLeftSpace" runat="server"></div>
<asp:Button ID="btnAllLoad" runat="server" />
<asp:Button ID="btnSelect" runat="server" />
<div id="tdContinueSelect" runat="server"></div>
<asp:Panel ID="Panel_ExtendControl" runat="server"></asp:Panel>
<asp:Button ID="btnOK" runat="server" />
<asp:Button ID="btnCancel" runat="server" />
<div id="tdButtonOKCancelSpace" runat="server"></div>
<div id="tbButtons" runat="server"></div>
<cc:DropDownComboList ID="dropDownComboList1" runat="server" />
<input type="hidden" id="ArrRefSetData" runat="server" />
<input type="hidden" id="RealFieldType" runat="server" />
<input type="hidden" id="errorInfo" runat="server" />
<input type="hidden" id="TdTreeControl" runat="server" />
<input type="hidden" id="TdContinueSelectLeftSpaceControl" runat="server" />
<input type="hidden" id="TdButtonOKCancelSpaceControl" runat="server" />
<input type="hidden" id="DisabledControl" runat="server" />
<input type="hidden" id="IsReturnXmlFormat" runat="server" />
<input type="hidden" id="IsAutoClose" runat="server" />
<input type="hidden" id="ExControlAllowRecord" runat="server" />
<input type="hidden" id="ExControlCValue" runat="server" />
<input type="hidden" id="IsSessionRequest" runat="server" />
<input type="hidden" id="SessionArrayURLKeys" runat="server" />
<input type="hidden" id="SessionArrayURLValues" runat="server" />
