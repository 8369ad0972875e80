<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetDataCusInvPrice.aspx.cs" Inherits="BaseInfo_PriceStrategy_GetDataCusInvPrice" EnableEventValidation="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>
        <%= GetGlobalResourceObject("AA", "AA_Price_GetData") %></title>
    <link href="../../App_Themes/Ufida/common.css" rel="stylesheet" type="text/css" />
</head>
<body scroll="no">
    <form id="form1" runat="server">
    <div style='margin-left: 5px; width: <%= Request.QueryString["type"] == "OutSourcedVendor" ? 380: 370 %>px;'>
        <style type="text/css">
            Fieldset Input,Fieldset Input[type=checkbox]
            {
                margin: 0;
            }
        </style>
        <fieldset id="fieldPartner" runat="server">
            <legend>
                <%= customerTxt %></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
              

                <tr>
                    <td>
                        <asp:CheckBox ID="cbPartnerClass" runat="server" TabIndex="0" />
                    </td>
                    <td colspan="3">
                        <cc1:MultiRefTextBox ID="refPartnerClass" runat="server" Width="230px" RefPage="~/CommonPage/RefPage.aspx"
                            RefObject="PartnerClassDTO" ReadOnly="True" TabIndex="1" TreeReturnValueMode="AllNodeMode">
                        </cc1:MultiRefTextBox>
                    </td>
                    <td>
                        <span id="spanTypeClass" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                <tr  style="display: <%= customerVisible %>">
                    <td>
                        <asp:CheckBox ID="cbCustomer" runat="server" TabIndex="2" />
                    </td>
                    <td>
                        <cc1:RefComboBox ID="refCustomer1" runat="server" Width="100px" RefPage="~/CommonPage/RefPage.aspx"
                            AutoLoadData="True" DropDownStyle="Editable" ControlType="RefComboBox" AllowAdd="False"
                            ShowRefButton="True" ShowComboButton="False" ReadOnly="True" AllowEdit="True" DropDownPanelID="ddg" allowcolumnset="False"
                            TabIndex="3">
                        </cc1:RefComboBox>
                    </td>
                    <td>
                        —
                    </td>
                    <td>
                        <cc1:RefComboBox ID="refCustomer2" runat="server" Width="100px" RefPage="~/CommonPage/RefPage.aspx"
                            AutoLoadData="True" DropDownStyle="Editable" AllowAdd="False" ShowRefButton="True" ShowComboButton="False"
                            ReadOnly="True" AllowEdit="True" DropDownPanelID="ddg" allowcolumnset="False" 
                            TabIndex="4">
                        </cc1:RefComboBox>
                    </td>
                    <td>
                        <span id="spanType" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
            </table>
        </fieldset>
        <fieldset style="display: <%= inventoryDiVisible %>">
            <legend>
                <%= GetGlobalResourceObject("AA", "AA_Price_InventoryInfo") %></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
                <tr  style="display: <%= inventoryClassVisible %>">
                    <td>
                        <asp:CheckBox ID="cbInventoryClass" runat="server" TabIndex="5" />
                    </td>
                    <td colspan="3">
                        <cc1:MultiRefTextBox ID="refInventoryClass" runat="server" Width="230px" RefPage="~/CommonPage/RefPage.aspx"
                            RefWhere="" RefObject="InventoryClassDTO" RefDataSource="InventoryClassDTOOnlyTree"
                            ReadOnly="True" TabIndex="6" TreeReturnValueMode="EndNodeMode">
                        </cc1:MultiRefTextBox>
                    </td>
                    <td>
                        <span id="spanInventoryClass" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                <tr  style="display: <%= inventoryVisible %>">
                    <td>
                        <asp:CheckBox ID="cbInventory" runat="server" TabIndex="7" />
                    </td>
                    <td>
                        <cc1:RefComboBox ID="refInventory1" runat="server" 
                            Width="100px" RefPage="~/CommonPage/RefPage.aspx" RefObject="InventoryDTO" 
                            AutoLoadData="True" DropDownStyle="Editable" ShowRefButton="True" 
                            ShowComboButton="False" ReadOnly="True" RefBussCode="AA1022" 
                            RefDataSource="RefInventoryDTO" AllowAdd="False" AllowEdit="True" DropDownPanelID="ddg" allowcolumnset="False" 
                            TabIndex="8">
                        </cc1:RefComboBox>
                    </td>
                    <td>
                        —
                    </td>
                    <td>
                        <cc1:RefComboBox ID="refInventory2" runat="server" Width="100px" RefPage="~/CommonPage/RefPage.aspx"
                            RefObject="InventoryDTO" AutoLoadData="True" DropDownStyle="Editable" 
                            RefDataSource="RefInventoryDTO" ReadOnly="True" RefBussCode="AA1022" 
                            ShowRefButton="True" ShowComboButton="False" RefWhere=":(InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1)" 
                            AllowAdd="False" AllowEdit="True" DropDownPanelID="ddg" allowcolumnset="False" 
                            TabIndex="9">
                        </cc1:RefComboBox>
                    </td>
                   <td colspan="5">
                        <span id="spanInventory" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                 <tr style="display: <%= corbrandVisible %>">
                    <td>
                        <asp:CheckBox ID="cbCorBand" runat="server" TabIndex="7" Text="品牌"/>
                    </td>
                    <td>
                      <cc1:RefComboBox ID="refComboCorBand" runat="server" Width="155px" Height="21px" DropDownPanelID="DropDownComboStoreType" AllowAdd="false" ReadOnly="true"  /> 
                      <cc1:DropDownComboList runat="server" ID="DropDownComboStoreType" ReadOnly="true" Height="200px" ShowAddButton="False" />
                    </td>
                    
                    <td colspan="7">
                        <input type="hidden" id="storeAuth" runat="server" />
                        <span id="spanCorbrand" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                 
            </table>
        </fieldset>
        <fieldset  style="display: <%= inventoryVisible %>">
            <legend>
                <%= GetGlobalResourceObject("AA", "AA_Price_UnitInfo") %></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
                <tr style="display: <%= unitSaleVisible %>">
                    <td>
                        <asp:CheckBox ID="cbSaleUnit" runat="server" Text="" Checked="True" TabIndex="10" />
                    </td>
                </tr>
                <tr style="display: <%= unitPurchaseVisible %>">
                    <td>
                        <asp:CheckBox ID="cbPurchaseUnit" runat="server" TabIndex="12" />
                    </td>
                </tr>
                 <tr style="display: <%= unitRetailVisible %>">
                    <td>
                        <asp:CheckBox ID="cbRetailUnit" runat="server" TabIndex="12" />
                    </td>
                </tr>
                <tr  style="display:block">
                    <td>
                        <asp:CheckBox ID="cbAllUnit" runat="server" TabIndex="11" />
                    </td>
                </tr>
            </table>
        </fieldset>

                <fieldset id="getCountFS" runat="server">
            <legend>提取条数</legend>
              <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
                <tr>   
                    <td>
                          <asp:Literal ID="Literal2" runat="server">请输入1-10000的整数：</asp:Literal> 
                    </td>
                    <td colspan="3">
                        <asp:TextBox ID="txtGetCount" runat="server" Text="500"></asp:TextBox>
                    </td>
                     
                </tr>
                </table>
           
      </fieldset>

    </div>
    <br />
    <div style="float: right; margin-right: 3px;">
        <asp:Button ID="btnOK" runat="server" OnClientClick="javascript:Validate();return false;" TabIndex="12" CssClass="btn_normal big" />&nbsp;&nbsp;&nbsp;
        <asp:Button ID="btnCancel" runat="server" OnClientClick="javascript:window.close();return false;" TabIndex="13" CssClass="btn_normal big" />
    </div>
    
    <cc1:DropDownGrid ID="ddg" runat="server" AutoLoadData="True">
    </cc1:DropDownGrid>
    <br />
    <br />
    <div id="Span1" runat="server" style="color: #c13003; font-size: 9pt; margin-left: 5px;">
        </div>
    </form>
    <script type="text/javascript">
        function ChkClick(cb, visible) {
            var chkAllUnit = document.getElementById("<%= this.cbAllUnit.ClientID%>");
            var chkSaleUnit = document.getElementById("<%= this.cbSaleUnit.ClientID%>");
            var chkPurchaseUnit = document.getElementById("<%= this.cbPurchaseUnit.ClientID%>");
            var chkRetailUnit = document.getElementById("<%= this.cbRetailUnit.ClientID%>");
            if (cb.checked) {
                if (cb.id == "<%= this.cbPartnerClass.ClientID%>") {
                    document.getElementById("<%= this.cbCustomer.ClientID%>").checked = false;
                    if (document.getElementById("<%= this.refPartnerClass.ClientID%>"))
                        document.getElementById("<%= this.refPartnerClass.ClientID%>").prop('ReadOnly', false);
                    document.getElementById("<%= this.refCustomer1.ClientID%>").prop('ReadOnly', true);
                    document.getElementById("<%= this.refCustomer2.ClientID%>").prop('ReadOnly', true);
                    //清空
                    if (document.getElementById("<%= this.refCustomer1.ClientID%>"))
                        document.getElementById("<%= this.refCustomer1.ClientID%>").prop("Value", null);
                    if (document.getElementById("<%= this.refCustomer2.ClientID%>"))
                        document.getElementById("<%= this.refCustomer2.ClientID%>").prop("Value", null);

                    document.getElementById("spanType").style.display = "none";
                }
                

                else if (cb.id == "<%= this.cbCustomer.ClientID%>") {
                    if (document.getElementById("<%= this.cbPartnerClass.ClientID%>"))
                        document.getElementById("<%= this.cbPartnerClass.ClientID%>").checked = false;

                  
     




                    if (document.getElementById("<%= this.refPartnerClass.ClientID%>"))
                        document.getElementById("<%= this.refPartnerClass.ClientID%>").prop('ReadOnly', true);
                    document.getElementById("<%= this.refCustomer1.ClientID%>").prop('ReadOnly', false);
                    if (document.getElementById("<%= this.refCustomer2.ClientID%>"))
                        document.getElementById("<%= this.refCustomer2.ClientID%>").prop('ReadOnly', false);
                    //清空
                    if (document.getElementById("<%= this.refPartnerClass.ClientID%>"))
                        document.getElementById("<%= this.refPartnerClass.ClientID%>").prop("Value", "");
                    if (document.getElementById("<%= this.refPartnerClass.ClientID%>_txt"))
                        document.getElementById("<%= this.refPartnerClass.ClientID%>_txt").value = "";

                    document.getElementById("spanTypeClass").style.display = "none";
                }
                else if (cb.id == "<%= this.cbInventoryClass.ClientID%>") {
                    document.getElementById("<%= this.cbInventory.ClientID%>").checked = false;
                    if (document.getElementById("<%= this.refInventoryClass.ClientID%>"))
                        document.getElementById("<%= this.refInventoryClass.ClientID%>").prop('ReadOnly', false);
                    document.getElementById("<%= this.refInventory1.ClientID%>").prop('ReadOnly', true);
                    document.getElementById("<%= this.refInventory2.ClientID%>").prop('ReadOnly', true);
                    //清空                
                    if (document.getElementById("<%= this.refInventory1.ClientID%>"))
                        document.getElementById("<%= this.refInventory1.ClientID%>").prop("Value", null);
                    if (document.getElementById("<%= this.refInventory2.ClientID%>"))
                        document.getElementById("<%= this.refInventory2.ClientID%>").prop("Value", null);

                    document.getElementById("spanInventory").style.display = "none";
                }
                else if (cb.id == "<%= this.cbInventory.ClientID%>") {
                    if (document.getElementById("<%= this.cbInventoryClass.ClientID%>"))
                        document.getElementById("<%= this.cbInventoryClass.ClientID%>").checked = false;
                    if (document.getElementById("<%= this.refInventoryClass.ClientID%>"))
                        document.getElementById("<%= this.refInventoryClass.ClientID%>").prop('ReadOnly', true);
                    document.getElementById("<%= this.refInventory1.ClientID%>").prop('ReadOnly', false);
                    document.getElementById("<%= this.refInventory2.ClientID%>").prop('ReadOnly', false);
                    //清空
                    if (document.getElementById("<%= this.refInventoryClass.ClientID%>"))
                        document.getElementById("<%= this.refInventoryClass.ClientID%>").prop("Value", "");
                    if (document.getElementById("<%= this.refInventoryClass.ClientID%>_txt"))
                        document.getElementById("<%= this.refInventoryClass.ClientID%>_txt").value = "";

                    document.getElementById("spanInventoryClass").style.display = "none";
                }
                 else if (cb.id == "<%= this.cbCorBand.ClientID%>") {
                     document.getElementById("<%= this.refComboCorBand.ClientID%>").prop('ReadOnly', false);
                     document.getElementById("spanCorbrand").style.display = "none";
                }    
                else if (cb.id == "<%= this.cbSaleUnit.ClientID%>") {
                    chkAllUnit.checked = false;
                    chkPurchaseUnit.checked = false;
                }
                else if (cb.id == "<%= this.cbAllUnit.ClientID%>") {
                    chkSaleUnit.checked = false;
                    chkPurchaseUnit.checked = false;
                    chkRetailUnit.checked = false;
                }
                else if (cb.id == "<%= this.cbPurchaseUnit.ClientID%>") {
                    chkSaleUnit.checked = false;
                    chkAllUnit.checked = false;
                }
                else if (cb.id == "<%= this.cbRetailUnit.ClientID%>") {
                    chkSaleUnit.checked = false;
                    chkAllUnit.checked = false;
                }
            }
            else {
                if (cb.checked == false && cb.id == "<%= this.cbPartnerClass.ClientID%>") {
                    if (document.getElementById("<%= this.refPartnerClass.ClientID%>"))
                        document.getElementById("<%= this.refPartnerClass.ClientID%>").prop('ReadOnly', true);
                    //清空
                    if (document.getElementById("<%= this.refPartnerClass.ClientID%>"))
                        document.getElementById("<%= this.refPartnerClass.ClientID%>").prop("Value", "");
                    if (document.getElementById("<%= this.refPartnerClass.ClientID%>_txt"))
                        document.getElementById("<%= this.refPartnerClass.ClientID%>_txt").value = "";

                    document.getElementById("spanTypeClass").style.display = "none";
                }
                else if (cb.id == "<%= this.cbCustomer.ClientID%>") {
                    if (document.getElementById("<%= this.refCustomer1.ClientID%>"))
                        document.getElementById("<%= this.refCustomer1.ClientID%>").prop('ReadOnly', true);
                    if (document.getElementById("<%= this.refCustomer2.ClientID%>"))
                        document.getElementById("<%= this.refCustomer2.ClientID%>").prop('ReadOnly', true);
                    //清空
                    if (document.getElementById("<%= this.refCustomer1.ClientID%>"))
                        document.getElementById("<%= this.refCustomer1.ClientID%>").prop("Value", null);
                    if (document.getElementById("<%= this.refCustomer2.ClientID%>"))
                        document.getElementById("<%= this.refCustomer2.ClientID%>").prop("Value", null);

                    document.getElementById("spanType").style.display = "none";
                }

           

                else if (cb.id == "<%= this.cbInventoryClass.ClientID%>") {
                    if (document.getElementById("<%= this.refInventoryClass.ClientID%>"))
                        document.getElementById("<%= this.refInventoryClass.ClientID%>").prop('ReadOnly', true);
                    //清空
                    if (document.getElementById("<%= this.refInventoryClass.ClientID%>"))
                        document.getElementById("<%= this.refInventoryClass.ClientID%>").prop("Value", "");
                    if (document.getElementById("<%= this.refInventoryClass.ClientID%>_txt"))
                        document.getElementById("<%= this.refInventoryClass.ClientID%>_txt").value = "";

                    document.getElementById("spanInventoryClass").style.display = "none";
                }
                else if (cb.id == "<%= this.cbInventory.ClientID%>") {
                    document.getElementById("<%= this.refInventory1.ClientID%>").prop('ReadOnly', true);
                    document.getElementById("<%= this.refInventory2.ClientID%>").prop('ReadOnly', true);
                    //清空
                    if (document.getElementById("<%= this.refInventory1.ClientID%>"))
                        document.getElementById("<%= this.refInventory1.ClientID%>").prop("Value", null);
                    if (document.getElementById("<%= this.refInventory2.ClientID%>"))
                        document.getElementById("<%= this.refInventory2.ClientID%>").prop("Value", null);

                    document.getElementById("spanInventory").style.display = "none";
                }
                else if (cb.id == "<%= this.cbCorBand.ClientID%>") {
                    document.getElementById("<%= this.refComboCorBand.ClientID%>").prop('ReadOnly', true);
                         document.getElementById("spanCorbrand").style.display = "none";
                }
                else if (cb.id == "<%= this.cbSaleUnit.ClientID%>") {
                    chkAllUnit.checked = true;
                }
                else if (cb.id == "<%= this.cbAllUnit.ClientID%>") {
                    if ("<%=unitPurchaseVisible %>" == "block") {
                        chkPurchaseUnit.checked = true;
                    }
                    else if ("<%=unitSaleVisible %>" == "block") {
                        chkSaleUnit.checked = true;
                    }
                    else {
                        chkRetailUnit.checked = true;
                    }
                }
                else if (cb.id == "<%= this.cbPurchaseUnit.ClientID%>") {
                    chkAllUnit.checked = true;
                }
                else if (cb.id == "<%= this.cbRetailUnit.ClientID%>") {
                    chkAllUnit.checked = true;
                }
            }
        }

        function Validate() {

            if (document.getElementById("<%= this.cbPartnerClass.ClientID%>") && document.getElementById("<%= this.cbPartnerClass.ClientID%>").checked) {
                var ref = document.getElementById("<%= this.refPartnerClass.ClientID%>").prop('Value');
                if (ref == null || ref == "") {
                    document.getElementById("spanTypeClass").style.display = "inline";
                    return;
                }
                ret['partner'] = eval([eval(ref)]).TreeNodeValue;
            }
            else if (document.getElementById("<%= this.cbCustomer.ClientID%>").checked) {
                var ref = { type1: document.getElementById("<%= this.refCustomer1.ClientID%>").prop('Value'), type2: document.getElementById("<%= this.refCustomer2.ClientID%>") ? document.getElementById("<%= this.refCustomer2.ClientID%>").prop('Value') : "" };
                if (ref.type1 == null || ref.type1 == "") {
                    document.getElementById("spanType").style.display = "inline";
                    return;
                }
                ret['customer'] = eval(ref);
            }

            if (document.getElementById("<%= this.cbInventoryClass.ClientID%>") && document.getElementById("<%= this.cbInventoryClass.ClientID%>").checked) {
                var ref = document.getElementById("<%= this.refInventoryClass.ClientID%>").prop('Value');
                if (ref == null || ref == "") {
                    document.getElementById("spanInventoryClass").style.display = "inline";
                    return;
                }
                ret['inventoryclass'] = eval([eval(ref)]).TreeNodeValue;
                
            }
            else if (document.getElementById("<%= this.cbInventory.ClientID%>").checked) {
                var ref = { inventory1: document.getElementById("<%= this.refInventory1.ClientID%>").prop('Value'), inventory2: document.getElementById("<%= this.refInventory2.ClientID%>").prop('Value') };
                if (ref.inventory1 == null || ref.inventory1 == "") {
                    document.getElementById("spanInventory").style.display = "inline";
                    return;
                }
                ret['inventory'] = eval(ref);

            }

            if (document.getElementById("<%= this.cbInventory.ClientID%>").checked) {
                var ref = { inventory1: document.getElementById("<%= this.refInventory1.ClientID%>").prop('Value'), inventory2: document.getElementById("<%= this.refInventory2.ClientID%>").prop('Value') };
                if (ref.inventory1 == null || ref.inventory1 == "") {
                    document.getElementById("spanInventory").style.display = "inline";
                    return;
                }
                ret['inventory'] = eval(ref);

            }

            if (document.getElementById("<%= this.cbCorBand.ClientID%>").checked) {
             var ref = { inventoryproperty:  document.getElementById("<%= this.refComboCorBand.ClientID%>").prop('Value')};
                if (ref.inventoryproperty == null || ref.inventoryproperty == "") {
                    document.getElementById("spanCorbrand").style.display = "inline";
                    return;
                }
                var idsTemp = ref.inventoryproperty.split("$");
        var idStr = "";
        for (i = 0; i < idsTemp.length; i++) {
            if (idsTemp[i] != "") {
                idStr += "'" + idsTemp[i] + "',";
            }
        }
        ref.inventoryproperty = idStr.substring(0, idStr.length - 1);
                ret['corband'] = eval(ref);

            }   



            if (document.getElementById("<%= this.cbSaleUnit.ClientID%>").checked) {
                ret['unit'] = 'sale';
            }
            else if (document.getElementById("<%= this.cbPurchaseUnit.ClientID%>").checked) {
                ret['unit'] = 'purchase';
            }
            else if (document.getElementById("<%= this.cbRetailUnit.ClientID%>").checked) {
                ret['unit'] = 'retail';
            }
            else if (document.getElementById("<%= this.cbAllUnit.ClientID%>").checked) {
                ret['unit'] = 'all';
            }

            ret['dimension']=<%=dimensionValue%>
      
            window.returnValue = JSON.stringify(ret);
            window.close();
        }

    function PartnerClassRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%= this.refCustomer1.ClientID%>"))
                document.getElementById("<%= this.refCustomer1.ClientID%>").prop("Value", null);
            if (document.getElementById("<%= this.refCustomer2.ClientID%>"))
                document.getElementById("<%= this.refCustomer2.ClientID%>").prop("Value", null);
        }
    }

    function TypeRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%= this.refPartnerClass.ClientID%>"))
                document.getElementById("<%= this.refPartnerClass.ClientID%>").prop("Value", "");
            if (document.getElementById("<%= this.refPartnerClass.ClientID%>_txt"))
                document.getElementById("<%= this.refPartnerClass.ClientID%>_txt").value = "";
        }
    }

    function InventoryClassRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%= this.refInventory1.ClientID%>"))
                document.getElementById("<%= this.refInventory1.ClientID%>").prop("Value", null);
            if (document.getElementById("<%= this.refInventory2.ClientID%>"))
                document.getElementById("<%= this.refInventory2.ClientID%>").prop("Value", null);
        }
    }

    function InventoyRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%= this.refInventoryClass.ClientID%>"))
                document.getElementById("<%= this.refInventoryClass.ClientID%>").prop("Value", "");
            if (document.getElementById("<%= this.refInventoryClass.ClientID%>_txt"))
                document.getElementById("<%= this.refInventoryClass.ClientID%>_txt").value = "";
        }
    }
</script>
</body>
</html>
