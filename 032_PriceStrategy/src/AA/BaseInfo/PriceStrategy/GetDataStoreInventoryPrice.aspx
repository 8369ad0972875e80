<%-- <%@ Import Namespace="Ufida.T.CodeBehind._Web" %> nothing here uses it, and no assembly of the site holds that namespace --%>
<%@ Import Namespace="System.Web.UI" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Ufida.T.EAP.WebControls" %>
<%@ Page Language="c#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="GetDataStoreInventoryPrice.aspx.cs" Inherits="AA.BaseInfo.PriceStrategy.BaseInfo_PriceStrategy_GetDataStoreInventoryPrice" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>
        <%=this.GetGlobalResourceObject("AA","AA_Price_GetData")%></title>
    <style type="text/css">
        @import "Skin/Default/default.css";
    </style>
    <link href="../../App_Themes/Ufida/common.css" rel="stylesheet" type="text/css" />

</head>
<body scroll="no">
    <form id="form1" runat="server">
    <div style='margin-left: 5px; width: <%=Request.QueryString["type"] == "OutSourcedVendor" ? 380 : 360%>px;'>
        <style type="text/css">
            Fieldset Input
            {
                margin: 0;
            }
        </style>
        <fieldset id="fieldPartner" runat="server">
            <legend>
                <%=type1%></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
               

               <tr style="display: <%=storeTypeClass%>">
                    <td>
                    <asp:CheckBox ID="cbStore" runat="server" Text="门店类型" TabIndex="0" />
                        <asp:Label ID="lblStoreType" runat="server" TabIndex="0"></asp:Label>
                    </td>
                    <td colspan="3">
                        <rui:RefComboBox ID="refComboStoreType" runat="server" AllowAdd="false" DropDownPanelID="DropDownComboStoreType" Width="155px" Height="21px" ReadOnly="true">
                        </rui:RefComboBox>
                        <rui:DropDownComboList ID="DropDownComboStoreType" runat="server" ReadOnly="true" ShowAddButton="false" Height="200px">
                        </rui:DropDownComboList>
                    </td>
                    <td>
                        <input id="storeAuth" type="hidden" runat="server" />
                        <span id="span3" style="color: Red; display: none;">*</span>
                    </td>
                </tr>

                <tr style="display: <%=storeProperty%>">
                    <td>
                    <asp:CheckBox ID="cbProperty" runat="server" Text="" TabIndex="0" />
                        <asp:Label ID="Label1" runat="server" TabIndex="0"></asp:Label>
                    </td>
                    <td colspan="3">
                        <rui:MultiRefTextBox ID="MultiRefProperty" runat="server" RefPage="~/CommonPage/RefPage.aspx" Width="230px" ReadOnly="true" TabIndex="6"></rui:MultiRefTextBox>
                    </td>
                    <td>
                        <input id="Hidden1" type="hidden" runat="server" />
                        <span id="spanProperty" style="color: Red; display: none;">*</span>
                    </td>
                </tr>


                
                <tr style="display: <%=storevisible%>">
                    <td>
                        <asp:CheckBox ID="cbType1" runat="server" TabIndex="2" />
                    </td>
                    <td>
                        <rui:RefComboBox ID="refType1" runat="server" RefPage="~/CommonPage/RefPage.aspx" Width="100px"
                            ControlType="RefComboBox" AutoLoadData="true" AllowAdd="false" ShowRefButton="true"
                            ShowComboButton="false" DropDownStyle="CustomDropDown" DropDownPanelID='ddg' ReadOnly="true"
                            TabIndex="3" AllowEdit="true" AllowColumnSet ="false"></rui:RefComboBox>
                    </td>
                    <td>
                        —
                    </td>
                    <td>
                        <rui:RefComboBox ID="refType2" runat="server" RefPage="~/CommonPage/RefPage.aspx" Width="100px"
                            AutoLoadData="true" AllowAdd="false" ShowRefButton="true" ShowComboButton="false"
                            DropDownStyle="CustomDropDown" DropDownPanelID='ddg' ReadOnly="true" TabIndex="4" AllowEdit="true" AllowColumnSet ="false"></rui:RefComboBox>
                    </td>
                    <td>
                        <span id="spanType" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
            </table>
        </fieldset>

        <fieldset>
            <legend>
                <%=this.GetGlobalResourceObject("AA","AA_Price_InventoryInfo")%></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
                <tr>
                    <td>
                        <asp:CheckBox ID="cbInventoryClass" runat="server" TabIndex="5" />
                    </td>
                    <td colspan="3">
                        <rui:MultiRefTextBox ID="refInventoryClass" runat="server" RefPage="~/CommonPage/RefPage.aspx"
                            RefObject="InventoryClassDTO" RefDataSource="InventoryClassDTOOnlyTree" RefWhere=""
                            Width="230px" TabIndex="6" ReadOnly="true" TreeReturnValueMode="EndNodeMode" />
                    </td>
                    <td>
                        <span id="spanInventoryClass" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:CheckBox ID="cbInventory" runat="server" TabIndex="7" />
                    </td>
                    <td>
                        <rui:RefComboBox ID="refInventory1" runat="server" RefPage="~/CommonPage/RefPage.aspx"
                            RefObject="InventoryDTO" RefDataSource="RefInventoryDTO"
                            AutoLoadData="true" AllowAdd="false" ShowRefButton="true" ShowComboButton="false"
                            DropDownStyle="CustomDropDown" DropDownPanelID='ddg' Width="100px" ReadOnly="true"
                            TabIndex="8" AllowEdit="true" AllowColumnSet ="false" RefBussCode ="AA1022"></rui:RefComboBox>
                    </td>
                    <td>
                        —
                    </td>
                    <td>
                        <rui:RefComboBox ID="refInventory2" runat="server" RefPage="~/CommonPage/RefPage.aspx"
                            RefObject="InventoryDTO" RefDataSource="RefInventoryDTO"
                            AutoLoadData="true" AllowAdd="false" ShowRefButton="true" ShowComboButton="false"
                            DropDownStyle="CustomDropDown" DropDownPanelID='ddg' Width="100px" ReadOnly="true"
                            RefWhere=":(InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1)" TabIndex="9" AllowEdit="true" AllowColumnSet ="false" RefBussCode ="AA1022"></rui:RefComboBox>
                    </td>
                    <td>
                        <span id="spanInventory" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                <tr>
                    <td>
                    </td>
                    <td colspan="3">
                        <rui:MultiRefTextBox ID="refMutiInventory" runat="server" RefPage="~/CommonPage/RefPage.aspx"
                            RefObject="InventoryDTO" RefDataSource="RefInventoryDTO" Width="230px" RefWhere=":(InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1)" TabIndex="10" ReadOnly="true" />
                    </td>
                    <td>
                        <span id="spanMutiInventory" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
            </table>
        </fieldset>
        <fieldset>
            <legend>
                <%=this.GetGlobalResourceObject("AA","AA_Price_UnitInfo")%></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
                <tr style="display: <%=unitSaleVisible%>">
                    <td>
                        <asp:CheckBox ID="cbSaleUnit" runat="server" Text="" Checked="true" TabIndex="10" />
                    </td>
                </tr>
                <tr style="display: <%=unitPurchaseVisible%>">
                    <td>
                        <asp:CheckBox ID="cbPurchaseUnit" runat="server" TabIndex="12" />
                    </td>
                </tr>
                 <tr style="display: <%=unitRetailVisible%>">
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
                          <asp:Literal ID="Literal2" runat="server" Text="请输入1-10000的整数："></asp:Literal> 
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
        <asp:Button ID="btnOK" runat="server" Width="50px" OnClientClick="javascript:Validate();return false;" TabIndex="12" CssClass="btn_normal" />&nbsp;&nbsp;&nbsp;
        <asp:Button ID="btnCancel" runat="server" Width="50px" OnClientClick="javascript:window.close();return false;" TabIndex="13" CssClass="btn_normal" />
    </div>
    
    <rui:DropDownGrid ID="ddg" runat="server" AutoLoadData="true">
    </rui:DropDownGrid>
    <br />
    <br />
    <div id="Span1" runat="server" style="color: #c13003; font-size: 9pt; margin-left: 5px;">
        
    </div>
    </form>
</body>
</html>

<script type="text/javascript">

    function UnitItemClick(cb) {
        debugger;
        var chkAllUnit = document.getElementById("<%=cbAllUnit.ClientID%>");
        var chkSaleUnit = document.getElementById("<%=cbSaleUnit.ClientID%>");
        var chkPurchaseUnit = document.getElementById("<%=cbPurchaseUnit.ClientID%>");
        var chkRetailUnit = document.getElementById("<%=cbRetailUnit.ClientID%>");
        if (cb.checked) {
            
                //门店价格本 
             if (cb.id == "<%=cbStore.ClientID%>") {
                document.getElementById("<%=cbType1.ClientID%>").checked = false;
              
                document.getElementById("<%=refType1.ClientID%>").prop('ReadOnly', true);
                document.getElementById("<%=refType2.ClientID%>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refType1.ClientID%>"))
                    document.getElementById("<%=refType1.ClientID%>").prop("Value", null);
                if (document.getElementById("<%=refType2.ClientID%>"))
                    document.getElementById("<%=refType2.ClientID%>").prop("Value", null);

                if (document.getElementById("<%=refComboStoreType.ClientID%>"))
                    document.getElementById("<%=refComboStoreType.ClientID%>").prop('ReadOnly', false);

            }
             else if (cb.id == "<%=cbProperty.ClientID%>")
             {
                 
                
                if (document.getElementById("<%=MultiRefProperty.ClientID%>"))
                     document.getElementById("<%=MultiRefProperty.ClientID%>").prop("Value", "");
                if (document.getElementById("<%=MultiRefProperty.ClientID%>_txt"))
                     document.getElementById("<%=MultiRefProperty.ClientID%>_txt").value = "";
                if (document.getElementById("<%=MultiRefProperty.ClientID%>"))
                     document.getElementById("<%=MultiRefProperty.ClientID%>").prop('ReadOnly', false);

                document.getElementById("spanProperty").style.display = "none";
             }
            else if (cb.id == "<%=cbType1.ClientID%>") {
                

                //门店价格本
                if (document.getElementById("<%=cbStore.ClientID%>"))
                    document.getElementById("<%=cbStore.ClientID%>").checked = false;
                if (document.getElementById("<%=refComboStoreType.ClientID%>"))
                    document.getElementById("<%=refComboStoreType.ClientID%>").prop("Value", "");
                if (document.getElementById("<%=refComboStoreType.ClientID%>_txt"))
                    document.getElementById("<%=refComboStoreType.ClientID%>_txt").value = "";
                if (document.getElementById("<%=refComboStoreType.ClientID%>"))
                    document.getElementById("<%=refComboStoreType.ClientID%>").prop('ReadOnly', true);

                //门店价格本




             
                document.getElementById("<%=refType1.ClientID%>").prop('ReadOnly', false);
                if (document.getElementById("<%=refType2.ClientID%>"))
                    document.getElementById("<%=refType2.ClientID%>").prop('ReadOnly', false);
            

                document.getElementById("span3").style.display = "none";
            }
            else if (cb.id == "<%=cbInventoryClass.ClientID%>") {
                document.getElementById("<%=cbInventory.ClientID%>").checked = false;
                if (document.getElementById("<%=refInventoryClass.ClientID%>"))
                    document.getElementById("<%=refInventoryClass.ClientID%>").prop('ReadOnly', false);
                document.getElementById("<%=refInventory1.ClientID%>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory2.ClientID%>").prop('ReadOnly', true);
                document.getElementById("<%=refMutiInventory.ClientID%>").prop('ReadOnly', true);
                //清空                
                if (document.getElementById("<%=refInventory1.ClientID%>"))
                    document.getElementById("<%=refInventory1.ClientID%>").prop("Value", null);
                if (document.getElementById("<%=refInventory2.ClientID%>"))
                    document.getElementById("<%=refInventory2.ClientID%>").prop("Value", null);
                if (document.getElementById("<%=refMutiInventory.ClientID%>"))
                    document.getElementById("<%=refMutiInventory.ClientID%>").prop("Value", null);

                document.getElementById("spanInventory").style.display = "none";
                document.getElementById("spanMutiInventory").style.display = "none";
            }
            else if (cb.id == "<%=cbInventory.ClientID%>") {
                if (document.getElementById("<%=cbInventoryClass.ClientID%>"))
                    document.getElementById("<%=cbInventoryClass.ClientID%>").checked = false;
                if (document.getElementById("<%=refInventoryClass.ClientID%>"))
                    document.getElementById("<%=refInventoryClass.ClientID%>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory1.ClientID%>").prop('ReadOnly', false);
                document.getElementById("<%=refInventory2.ClientID%>").prop('ReadOnly', false);
                document.getElementById("<%=refMutiInventory.ClientID%>").prop('ReadOnly', false);
                //清空
                if (document.getElementById("<%=refInventoryClass.ClientID%>"))
                    document.getElementById("<%=refInventoryClass.ClientID%>").prop("Value", "");
                if (document.getElementById("<%=refInventoryClass.ClientID%>_txt"))
                    document.getElementById("<%=refInventoryClass.ClientID%>_txt").value = "";

                document.getElementById("spanInventoryClass").style.display = "none";
            }
            else if (cb.id == "<%=cbSaleUnit.ClientID%>") {
                chkAllUnit.checked = false;
                chkPurchaseUnit.checked = false;
            }
            else if (cb.id == "<%=cbAllUnit.ClientID%>") {
                chkSaleUnit.checked = false;
                chkPurchaseUnit.checked = false;
                chkRetailUnit.checked = false;
            }
            else if (cb.id == "<%=cbPurchaseUnit.ClientID%>") {
                chkSaleUnit.checked = false;
                chkAllUnit.checked = false;
            }
            else if (cb.id == "<%=cbRetailUnit.ClientID%>") {

                chkAllUnit.checked = false;
                chkPurchaseUnit.checked = false;
                chkSaleUnit.checked = false;
            }
}
else {
    
            if (cb.id == "<%=cbType1.ClientID%>") {
                if (document.getElementById("<%=refType1.ClientID%>"))
                    document.getElementById("<%=refType1.ClientID%>").prop('ReadOnly', true);
                if (document.getElementById("<%=refType2.ClientID%>"))
                    document.getElementById("<%=refType2.ClientID%>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refType1.ClientID%>"))
                    document.getElementById("<%=refType1.ClientID%>").prop("Value", null);
                if (document.getElementById("<%=refType2.ClientID%>"))
                    document.getElementById("<%=refType2.ClientID%>").prop("Value", null);

                document.getElementById("spanType").style.display = "none";
            }
            else if (cb.id == "<%=cbProperty.ClientID%>")
             {
                if (document.getElementById("<%=MultiRefProperty.ClientID%>"))
                    document.getElementById("<%=MultiRefProperty.ClientID%>").prop('ReadOnly', true);
                //清空
                  if (document.getElementById("<%=MultiRefProperty.ClientID%>"))
                    document.getElementById("<%=MultiRefProperty.ClientID%>").prop("Value", "");
                if (document.getElementById("<%=MultiRefProperty.ClientID%>_txt"))
                    document.getElementById("<%=MultiRefProperty.ClientID%>_txt").value = ""; 
                

               

                document.getElementById("spanProperty").style.display = "none";
            }
                 
            else if (cb.id == "<%=cbStore.ClientID%>") {


                if (document.getElementById("<%=refComboStoreType.ClientID%>"))
                    document.getElementById("<%=refComboStoreType.ClientID%>").prop('ReadOnly', true);
                if (document.getElementById("<%=refComboStoreType.ClientID%>"))
                    document.getElementById("<%=refComboStoreType.ClientID%>").prop("Value", null);

            }
                //门店价格本 



            else if (cb.id == "<%=cbInventoryClass.ClientID%>") {
                if (document.getElementById("<%=refInventoryClass.ClientID%>"))
                    document.getElementById("<%=refInventoryClass.ClientID%>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refInventoryClass.ClientID%>"))
                    document.getElementById("<%=refInventoryClass.ClientID%>").prop("Value", "");
                if (document.getElementById("<%=refInventoryClass.ClientID%>_txt"))
                    document.getElementById("<%=refInventoryClass.ClientID%>_txt").value = "";

                document.getElementById("spanInventoryClass").style.display = "none";
            }
            else if (cb.id == "<%=cbInventory.ClientID%>") {
                document.getElementById("<%=refInventory1.ClientID%>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory2.ClientID%>").prop('ReadOnly', true);
                document.getElementById("<%=refMutiInventory.ClientID%>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refInventory1.ClientID%>"))
                    document.getElementById("<%=refInventory1.ClientID%>").prop("Value", null);
                if (document.getElementById("<%=refInventory2.ClientID%>"))
                    document.getElementById("<%=refInventory2.ClientID%>").prop("Value", null);
                if (document.getElementById("<%=refMutiInventory.ClientID%>"))
                    document.getElementById("<%=refMutiInventory.ClientID%>").prop("Value", null);

                document.getElementById("spanInventory").style.display = "none";
                document.getElementById("spanMutiInventory").style.display = "none";
            }
            else if (cb.id == "<%=cbSaleUnit.ClientID%>") {
                chkAllUnit.checked = true;
            }
            else if (cb.id == "<%=cbAllUnit.ClientID%>") {
                if ("<%=unitPurchaseVisible%>" == "block") {
                    chkPurchaseUnit.checked = true;
                }
                else if ("<%=unitSaleVisible%>" == "block") {
                    chkSaleUnit.checked = true;
                }
                else {
                    chkRetailUnit.checked = true;
                }
            }
            else if (cb.id == "<%=cbPurchaseUnit.ClientID%>") {
                chkAllUnit.checked = true;
            }
            else if (cb.id == "<%=cbRetailUnit.ClientID%>") {
                chkAllUnit.checked = true;
            }
}
}


    function Validate() {
        var ret = null;
        if (document.getElementById("<%=cbType1.ClientID%>").checked) {
        var ref = { type1: document.getElementById("<%=refType1.ClientID%>").prop('Value'), type2: document.getElementById("<%=refType2.ClientID%>") ? document.getElementById("<%=refType2.ClientID%>").prop('Value') : "" };
        ret = ref;
        }
        else if (document.getElementById("<%=cbProperty.ClientID%>").checked) {
     
         var ref = { storeproperty: document.getElementById("<%=MultiRefProperty.ClientID%>").prop('Value') };
            ret = ref;
        }
        else if (document.getElementById("<%=cbInventoryClass.ClientID%>") && document.getElementById("<%=cbInventoryClass.ClientID%>").checked) {
            var ref = document.getElementById("<%=refInventoryClass.ClientID%>").prop('Value');
            ret = ref;
        }
        else if (document.getElementById("<%=cbInventory.ClientID%>").checked) {
            var ref = { inventory1: document.getElementById("<%=refInventory1.ClientID%>").prop('Value'), inventory2: document.getElementById("<%=refInventory2.ClientID%>").prop('Value'), mutiInventory: document.getElementById("<%=refMutiInventory.ClientID%>").prop('Value') };
            ret = ref;
        }
        else if (document.getElementById("<%=cbStore.ClientID%>") && document.getElementById("<%=cbStore.ClientID%>").checked) {

            var ref = document.getElementById("refComboStoreType").prop('Value');
            ret = ref;
        }
        if (ret != null) {
            ret = JSON.parse(JSON.stringify(ret));
            var unit = {};
            if (document.getElementById("<%=cbSaleUnit.ClientID%>").checked) {
            ret['unit'] = 'sale';
        }
        else if (document.getElementById("<%=cbPurchaseUnit.ClientID%>").checked) {
            ret['unit'] = 'purchase';
        }
        else if (document.getElementById("<%=cbRetailUnit.ClientID%>").checked) {
            ret['unit'] = 'retail';
        }
        else if (document.getElementById("<%=cbAllUnit.ClientID%>").checked) {
            ret['unit'] = 'all';
        }
        else {
            showMessage("", getResource_AA1022("AA_Price_NoUnit"), getResource_AA1022("AA_Cancel"));
            return;
        }


        showMessageBox({
            oType: "Question",
            msgStr: getResource_AA1022("AA_PriceStrategy_AllProductInfoConfirm"),
            cmdMenu: 5,
            buttons: [{ text: getResource_AA1022("AA_PriceStrategy_AllCorrect"), eventHandler: function () {

                var retu = window.parent.GetData(ret);
                if(retu>0)
                    CloseWindow('ok');
                else
                    return;
                
                
            }
            }, { text:  getResource_AA1022("AA_PriceStrategy_NotAllCorrect"), eventHandler: function () {
                if (isSuccess===true)
                    CloseWindow('ok');
                else
                    return;
            }
            }, { text: getResource_AA1022("AA_Cancel"), eventHandler: function () {
                return;
            }
            }]
        });

       
        return;
        }
        else {
            showMessage("", getResource_AA1022("AA_Price_EmptyWarning"), getResource_AA1022("AA_Cancel"));
            if (document.getElementById("<%=refType1.ClientID%>"))
                document.getElementById("<%=refType1.ClientID%>").prop("Value", null);
            if (document.getElementById("<%=refType2.ClientID%>"))
                document.getElementById("<%=refType2.ClientID%>").prop("Value", null);
        }
    }

    function TypeRefChangeHandler(ctrl) {
        if (document.getElementById("<%=refComboStoreType.ClientID%>"))
            document.getElementById("<%=refComboStoreType.ClientID%>").prop("Value", "");
       if (document.getElementById("<%=refComboStoreType.ClientID%>_txt"))
            document.getElementById("<%=refComboStoreType.ClientID%>_txt").value = "";
    }

    function InventoryClassRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%=refInventory1.ClientID%>"))
                document.getElementById("<%=refInventory1.ClientID%>").prop("Value", null);
            if (document.getElementById("<%=refInventory2.ClientID%>"))
                document.getElementById("<%=refInventory2.ClientID%>").prop("Value", null);
        }
    }

    function InventoyRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%=refInventoryClass.ClientID%>"))
                document.getElementById("<%=refInventoryClass.ClientID%>").prop("Value", "");
            if (document.getElementById("<%=refInventoryClass.ClientID%>_txt"))
                document.getElementById("<%=refInventoryClass.ClientID%>_txt").value = "";
        }
    }
</script>
