<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetDataAllowLimitSale.aspx.cs" Inherits="BaseInfo_PriceStrategy_GetDataAllowLimitSale" EnableEventValidation="false" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Configuration" %>
<%@ Import Namespace="System.Collections" %>
<%@ Import Namespace="System.Web" %>
<%@ Import Namespace="System.Web.Security" %>
<%@ Import Namespace="System.Web.UI" %>
<%@ Import Namespace="System.Web.UI.HtmlControls" %>
<%@ Import Namespace="System.Web.UI.WebControls" %>
<%@ Import Namespace="System.Web.UI.WebControls.WebParts" %>
<%-- <%@ Import Namespace="Ufida.T.CodingRule.BusinessEntity" %> nothing here uses it, and no assembly of the site holds that namespace --%>
<%-- <%@ Import Namespace="Ufida.T.CodingRule.UIPlugin" %> nothing here uses it, and no assembly of the site holds that namespace --%>
<%-- <%@ Import Namespace="Ufida.T.CodingRule.UIProcess" %> nothing here uses it, and no assembly of the site holds that namespace --%>
<%@ Import Namespace="System.Xml" %>
<%@ Import Namespace="System.Reflection" %>
<%-- <%@ Import Namespace="Ufida.T.CodingRule.MetaData" %> nothing here uses it, and no assembly of the site holds that namespace --%>
<%-- <%@ Import Namespace="Ufida.T.CodingRule.UIProcess.Web" %> nothing here uses it, and no assembly of the site holds that namespace --%>
<%-- <%@ Import Namespace="Ufida.T.CodingRule.EntityBuilder" %> nothing here uses it, and no assembly of the site holds that namespace --%>
<%@ Import Namespace="Ufida.T.SM.UIP" %>
<%@ Import Namespace="Ufida.T.SM.Login" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8">
    <title>
        <%=GetGlobalResourceObject("AA", "AA_Price_GetData")%></title>
    <style type="text/css">
        @import "Skin/Default/default.css";
    </style>
    <link href="../App_Themes/Ufida/common.css" rel="stylesheet" type="text/css" />
</head>
<body scroll="no">
    <form id="form1" runat="server">
    <div style='margin-left: 5px; width: <%=Request.QueryString["type"] == "OutSourcedVendor" ? 380 : 370%>px;'>
        <style type="text/css">
            Fieldset Input,Fieldset Input[type=checkbox]
            {
                margin: 0;
            }
        </style>  
        <fieldset style="display: <%=isCustomerInventoryDimension%>">
            <legend>往来单位存货设置</legend>
              <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
                <tr>   
                  <asp:CheckBox ID="IsInventoryPartnerMulticode" runat="server" TabIndex="0" />   
                </tr>
                </table> 
        </fieldset> 
        <fieldset id="fieldPartner" runat="server">
            <legend>
                <%=customerTxt%></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
             
                <tr  style="display: <%=customerclassVisible %>">
                    <td>
                        <asp:CheckBox ID="cbPartnerClass" runat="server" TabIndex="0" />
                    </td>
                    <td colspan="3">
                        <ufvt:MultiRefTextBox ID="refPartnerClass" runat="server" Width="230px"
                            RefPage="~/CommonPage/RefPage.aspx" RefObject="PartnerClassDTO" ReadOnly="true"
                            TabIndex="1" TreeReturnValueMode="AllNodeMode" />
                    </td>
                    <td>
                        <span id="spanTypeClass" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                <tr  style="display: <%=customerVisible %>">
                    <td>
                        <asp:CheckBox ID="cbCustomer" runat="server" TabIndex="2" />
                    </td>
                    <td>
                        <ufvt:RefComboBox ID="refCustomer1" runat="server" Width="100px"
                            RefPage="~/CommonPage/RefPage.aspx" AutoLoadData="True" DropDownStyle="Dapper"
                            DropDownPanelID="ddg" ControlType="RefComboBox" AllowAdd="false" ShowRefButton="true" ShowComboButton="false" ReadOnly="true" AllowEdit="true" TabIndex="3" AllowColumnSet="false" />
                    </td>
                    <td>
                        —
                    </td>
                    <td>
                        <ufvt:RefComboBox ID="refCustomer2" runat="server" Width="100px"
                            RefPage="~/CommonPage/RefPage.aspx" AllowAdd="false" AutoLoadData="True" DropDownStyle="Dapper" 
                            DropDownPanelID="ddg" ShowRefButton="true" ShowComboButton="false" ReadOnly="true" AllowEdit="true" TabIndex="4" AllowColumnSet="false" />
                    </td>
                    <td>
                        <span id="spanType" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
            </table>
        </fieldset>
        <fieldset style="display: <%=inventoryDiVisible %>">
            <legend>
                <%=GetGlobalResourceObject("AA", "AA_Price_InventoryInfo")%></legend>
            <table style="font-size: 9pt;" cellpadding="3px" cellspacing="3px">
                <tr  style="display: <%=inventoryClassVisible %>">
                    <td>
                        <asp:CheckBox ID="cbInventoryClass" runat="server" TabIndex="5" />
                    </td>
                    <td colspan="3">
                        <ufvt:MultiRefTextBox ID="refInventoryClass" runat="server" Width="230px"
                            RefPage="~/CommonPage/RefPage.aspx" RefWhere="" RefObject="InventoryClassDTO"
                            RefDataSource="InventoryClassDTOOnlyTree" ReadOnly="true" TabIndex="6" TreeReturnValueMode="EndNodeMode" />
                    </td>
                    <td>
                        <span id="spanInventoryClass" style="color: Red; display: none;">*</span>
                    </td>
                </tr>
                <tr  style="display: <%=inventoryVisible %>">
                    <td>
                        <asp:CheckBox ID="cbInventory" runat="server" TabIndex="7" />
                    </td>
                    <td>
                        <ufvt:RefComboBox ID="refInventory1" runat="server" ShowRefButton="true" ShowComboButton="false" Width="100px"
                            AllowAdd="false"  RefObject="InventoryDTO"
                            RefPage="~/CommonPage/RefPage.aspx" AutoLoadData="True" DropDownStyle="Dapper" DropDownPanelID="ddg" RefDataSource="RefInventoryDTO" ReadOnly="true" AllowEdit="true" TabIndex="8" RefBussCode="AA1022" AllowColumnSet="false" />
                    </td>
                    <td>
                        —
                    </td>
                    <td>
                        <ufvt:RefComboBox ID="refInventory2" runat="server" ShowRefButton="true" ShowComboButton="false" Width="100px"
                            AllowAdd="false" RefObject="InventoryDTO"
                            RefPage="~/CommonPage/RefPage.aspx" AutoLoadData="True" DropDownStyle="Dapper" DropDownPanelID="ddg" RefDataSource="RefInventoryDTO" ReadOnly="true" RefWhere=":(InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1)" TabIndex="9" AllowEdit="true" AllowColumnSet="false" RefBussCode="AA1022" />
                    </td>
                   <td colspan="5">
                        <span id="spanInventory" style="color: Red; display: none;">*</span>
                    </td>
                </tr> 
                 <tr style="display: <%=corbrandVisible %>">
                    <td>
                        <asp:CheckBox ID="cbCorBand" runat="server" TabIndex="7" Text="品牌" />
                    </td>
                    <td>
                        <ufvt:RefComboBox ID="refComboCorBand" runat="server" AllowAdd="false"
                            DropDownPanelID="DropDownComboStoreType"
                            Width="155px" Height="21px"  ReadOnly="true" >
                        </ufvt:RefComboBox>
                        <ufvt:DropDownComboList ID="DropDownComboStoreType" ReadOnly="true" runat="server" ShowAddButton="false" Height="200px" >
                        </ufvt:DropDownComboList>
                    </td>
                    
                    <td colspan="7">
                        <input type="hidden" id="storeAuth" runat="server" />
                        <asp:Label ID="AllowLimitSaleLabel" runat="server" TabIndex="7" Text="设置类型"></asp:Label>
                    </td>
                    <td>
                         <asp:TextBox ID="TextAllowLimitSale" runat="server" Text="500"></asp:TextBox> 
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
        <asp:Button ID="btnOK" runat="server" OnClientClick="javascript:Validate();return false;"
            TabIndex="12" CssClass="btn_normal big" />&nbsp;&nbsp;&nbsp;
        <asp:Button ID="btnCancel" runat="server" OnClientClick="javascript:window.close();return false;"
            TabIndex="13" CssClass="btn_normal big" />
    </div>
    
    <ufvt:DropDownGrid ID="ddg" runat="server" AutoLoadData="true" />
    <br />
    <br />
    <div id="Span1" runat="server" style="color: #c13003; font-size: 9pt; margin-left: 5px;">
        </div>
    </form>
    <script type="text/javascript" language="javascript">
    function chkCheckedRadio(value, cb) {
        if (cb.checked) {
            if (dimensionValue == "CustItemAccess") {
                if (document.getElementById("<%=cbCustomer.ClientID %>"))
                {
                    document.getElementById("<%=cbCustomer.ClientID %>").checked = false;
                    document.getElementById("<%=cbCustomer.ClientID %>").disabled = true; 
                }
                document.getElementById("<%=refCustomer1.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refCustomer2.ClientID %>").prop('ReadOnly', true);
                 
                if (document.getElementById("<%=refCustomer1.ClientID %>"))
                    document.getElementById("<%=refCustomer1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refCustomer2.ClientID %>"))
                    document.getElementById("<%=refCustomer2.ClientID %>").prop("Value", null); 
                //清空禁用客户分类 
                if (document.getElementById("<%=cbPartnerClass.ClientID %>"))
                {
                    document.getElementById("<%=cbPartnerClass.ClientID %>").checked = false; 
                    document.getElementById("<%=cbPartnerClass.ClientID %>").disabled = true; 
                }
                if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                    document.getElementById("<%=refPartnerClass.ClientID %>").prop('ReadOnly', true);

                //清空禁用存货分类 
                if (document.getElementById("<%=cbInventoryClass.ClientID %>"))
                {
                    document.getElementById("<%=cbInventoryClass.ClientID %>").checked = false;
                    document.getElementById("<%=cbInventoryClass.ClientID %>").disabled = true; 

                }
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                {
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop('ReadOnly', true);
                }
                document.getElementById("<%=refInventory1.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory2.ClientID %>").prop('ReadOnly', true);              
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop("Value", "");
                if (document.getElementById("<%=refInventoryClass.ClientID %>_txt"))
                    document.getElementById("<%=refInventoryClass.ClientID %>_txt").value = "";

                //清空禁用存货
                if (document.getElementById("<%=cbInventory.ClientID %>"))
                {
                    document.getElementById("<%=cbInventory.ClientID %>").checked = false;
                    document.getElementById("<%=cbInventory.ClientID %>").disabled = true;  
                } 
                document.getElementById("<%=refInventory1.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory2.ClientID %>").prop('ReadOnly', true); 
                if (document.getElementById("<%=refInventory1.ClientID %>"))
                    document.getElementById("<%=refInventory1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refInventory2.ClientID %>"))
                    document.getElementById("<%=refInventory2.ClientID %>").prop("Value", null);
            
            }

            if (cb.id == "<%=cbPartnerClass.ClientID %>") {
                document.getElementById("<%=cbCustomer.ClientID %>").checked = false;
                if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                    document.getElementById("<%=refPartnerClass.ClientID %>").prop('ReadOnly', false);
                document.getElementById("<%=refCustomer1.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refCustomer2.ClientID %>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refCustomer1.ClientID %>"))
                    document.getElementById("<%=refCustomer1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refCustomer2.ClientID %>"))
                    document.getElementById("<%=refCustomer2.ClientID %>").prop("Value", null);

                document.getElementById("spanType").style.display = "none";
            }  
            else if (cb.id == "<%=cbCustomer.ClientID %>") {
                if (document.getElementById("<%=cbPartnerClass.ClientID %>"))
                    document.getElementById("<%=cbPartnerClass.ClientID %>").checked = false; 
                if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                    document.getElementById("<%=refPartnerClass.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refCustomer1.ClientID %>").prop('ReadOnly', false);
                if (document.getElementById("<%=refCustomer2.ClientID %>"))
                    document.getElementById("<%=refCustomer2.ClientID %>").prop('ReadOnly', false);
                //清空
                if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                    document.getElementById("<%=refPartnerClass.ClientID %>").prop("Value", "");
                if (document.getElementById("<%=refPartnerClass.ClientID %>_txt"))
                    document.getElementById("<%=refPartnerClass.ClientID %>_txt").value = "";

                document.getElementById("spanTypeClass").style.display = "none";
            }
            else if (cb.id == "<%=cbInventoryClass.ClientID %>") {
                document.getElementById("<%=cbInventory.ClientID %>").checked = false;
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop('ReadOnly', false);
                document.getElementById("<%=refInventory1.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory2.ClientID %>").prop('ReadOnly', true);
                //清空                
                if (document.getElementById("<%=refInventory1.ClientID %>"))
                    document.getElementById("<%=refInventory1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refInventory2.ClientID %>"))
                    document.getElementById("<%=refInventory2.ClientID %>").prop("Value", null);

                document.getElementById("spanInventory").style.display = "none";
            }
            else if (cb.id == "<%=cbInventory.ClientID %>") {
                if (document.getElementById("<%=cbInventoryClass.ClientID %>"))
                    document.getElementById("<%=cbInventoryClass.ClientID %>").checked = false;
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory1.ClientID %>").prop('ReadOnly', false);
                document.getElementById("<%=refInventory2.ClientID %>").prop('ReadOnly', false);
                //清空
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop("Value", "");
                if (document.getElementById("<%=refInventoryClass.ClientID %>_txt"))
                    document.getElementById("<%=refInventoryClass.ClientID %>_txt").value = "";

                document.getElementById("spanInventoryClass").style.display = "none";
            } 
           else if (cb.id == "<%=cbCorBand.ClientID %>") {
                 document.getElementById("<%=refComboCorBand.ClientID %>_txt").value = "";
                if (document.getElementById("<%=cbCustomer.ClientID %>"))
                {
                    document.getElementById("<%=cbCustomer.ClientID %>").checked = false;
                    document.getElementById("<%=cbCustomer.ClientID %>").disabled = false; 
                }
                document.getElementById("<%=refCustomer1.ClientID %>").prop('ReadOnly', false);
                document.getElementById("<%=refCustomer2.ClientID %>").prop('ReadOnly', false);
                 
                if (document.getElementById("<%=refCustomer1.ClientID %>"))
                    document.getElementById("<%=refCustomer1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refCustomer2.ClientID %>"))
                    document.getElementById("<%=refCustomer2.ClientID %>").prop("Value", null); 
                //清空禁用客户分类 
                if (document.getElementById("<%=cbPartnerClass.ClientID %>"))
                {
                    document.getElementById("<%=cbPartnerClass.ClientID %>").checked = false; 
                    document.getElementById("<%=cbPartnerClass.ClientID %>").disabled = false; 
                }
                if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                    document.getElementById("<%=refPartnerClass.ClientID %>").prop('ReadOnly', false);

                //启用存货分类 
                if (document.getElementById("<%=cbInventoryClass.ClientID %>"))
                {
                    document.getElementById("<%=cbInventoryClass.ClientID %>").checked = false;
                    document.getElementById("<%=cbInventoryClass.ClientID %>").disabled = false; 

                }
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                {
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop('ReadOnly', false);
                }
                document.getElementById("<%=refInventory1.ClientID %>").prop('ReadOnly', false);
                document.getElementById("<%=refInventory2.ClientID %>").prop('ReadOnly', false);              
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop("Value", "");
                if (document.getElementById("<%=refInventoryClass.ClientID %>_txt"))
                    document.getElementById("<%=refInventoryClass.ClientID %>_txt").value = "";

                //启用存货
                if (document.getElementById("<%=cbInventory.ClientID %>"))
                {
                    document.getElementById("<%=cbInventory.ClientID %>").checked = false;
                    document.getElementById("<%=cbInventory.ClientID %>").disabled = false; 

                } 
                document.getElementById("<%=refInventory1.ClientID %>").prop('ReadOnly', false);
                document.getElementById("<%=refInventory2.ClientID %>").prop('ReadOnly', false); 
                if (document.getElementById("<%=refInventory1.ClientID %>"))
                    document.getElementById("<%=refInventory1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refInventory2.ClientID %>"))
                    document.getElementById("<%=refInventory2.ClientID %>").prop("Value", null); 
            }
        }
        else {
            if (cb.id == "<%=cbPartnerClass.ClientID %>") {
                if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                    document.getElementById("<%=refPartnerClass.ClientID %>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                    document.getElementById("<%=refPartnerClass.ClientID %>").prop("Value", "");
                if (document.getElementById("<%=refPartnerClass.ClientID %>_txt"))
                    document.getElementById("<%=refPartnerClass.ClientID %>_txt").value = "";

                document.getElementById("spanTypeClass").style.display = "none";
            }
            else if (cb.id == "<%=cbCustomer.ClientID %>") {
                if (document.getElementById("<%=refCustomer1.ClientID %>"))
                    document.getElementById("<%=refCustomer1.ClientID %>").prop('ReadOnly', true);
                if (document.getElementById("<%=refCustomer2.ClientID %>"))
                    document.getElementById("<%=refCustomer2.ClientID %>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refCustomer1.ClientID %>"))
                    document.getElementById("<%=refCustomer1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refCustomer2.ClientID %>"))
                    document.getElementById("<%=refCustomer2.ClientID %>").prop("Value", null);

                document.getElementById("spanType").style.display = "none";
            } 
            else if (cb.id == "<%=cbInventoryClass.ClientID %>") {
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                    document.getElementById("<%=refInventoryClass.ClientID %>").prop("Value", "");
                if (document.getElementById("<%=refInventoryClass.ClientID %>_txt"))
                    document.getElementById("<%=refInventoryClass.ClientID %>_txt").value = "";

                document.getElementById("spanInventoryClass").style.display = "none";
            }
            else if (cb.id == "<%=cbInventory.ClientID %>") {
                document.getElementById("<%=refInventory1.ClientID %>").prop('ReadOnly', true);
                document.getElementById("<%=refInventory2.ClientID %>").prop('ReadOnly', true);
                //清空
                if (document.getElementById("<%=refInventory1.ClientID %>"))
                    document.getElementById("<%=refInventory1.ClientID %>").prop("Value", null);
                if (document.getElementById("<%=refInventory2.ClientID %>"))
                    document.getElementById("<%=refInventory2.ClientID %>").prop("Value", null);

                document.getElementById("spanInventory").style.display = "none";
            }
        }
    }

    function ValueChangeHandler(ctrl) {
        if (document.getElementById("cbCustomer"))
            document.getElementById("cbCustomer").checked = false;
        if (document.getElementById("<%=cbPartnerClass.ClientID %>") && document.getElementById("<%=cbPartnerClass.ClientID %>").checked) {
            var ref = document.getElementById("<%=refPartnerClass.ClientID %>");
            if (ref.prop('Value') == null || ref.prop('Value') == '') {
                alert("请选择往来单位分类！");
                return false;
            }
            else {
                if (document.getElementById("refCustomer1"))
                    document.getElementById("refCustomer1").prop("Value", null);
                if (document.getElementById("refCustomer2"))
                    document.getElementById("refCustomer2").prop("Value", null);
            }
        }
        else if (document.getElementById("cbCustomer") && document.getElementById("<%=cbCustomer.ClientID %>").checked) {
            var ref = { type1: document.getElementById("<%=refCustomer1.ClientID %>").prop('Value'), type2: document.getElementById("<%=refCustomer2.ClientID %>") ? document.getElementById("<%=refCustomer2.ClientID %>").prop('Value') : null };
            if ((!ref.type1 || ref.type1 == "") && (!ref.type2 || ref.type2 == "")) {
                alert("请选择往来单位！");
                return false;
            }
            else {
                if (document.getElementById("refPartnerClass"))
                    document.getElementById("refPartnerClass").prop("Value", null);
            }
        }

        if (document.getElementById("cbInventory"))
            document.getElementById("cbInventory").checked = false;
        if (document.getElementById("<%=cbInventoryClass.ClientID %>") && document.getElementById("<%=cbInventoryClass.ClientID %>").checked) {
            var ref = document.getElementById("<%=refInventoryClass.ClientID %>");
            if (ref.prop('Value') == null || ref.prop('Value') == '') {
                alert("请选择存货分类！");
                return false;
            }
            else {
                if (document.getElementById("refInventory1"))
                    document.getElementById("refInventory1").prop("Value", null);
                if (document.getElementById("refInventory2"))
                    document.getElementById("refInventory2").prop("Value", null);
            }
        }
        else if (document.getElementById("cbInventory") && document.getElementById("<%=cbInventory.ClientID %>").checked) {
            var ref = { inventory1: document.getElementById("<%=refInventory1.ClientID %>").prop('Value'), inventory2: document.getElementById("<%=refInventory2.ClientID %>").prop('Value') };
            if ((!ref.inventory1 || ref.inventory1 == "") && (!ref.inventory2 || ref.inventory2 == "")) {
                alert("请选择存货！");
                return false;
            }
            else {
                if (document.getElementById("refInventoryClass"))
                    document.getElementById("refInventoryClass").prop("Value", null);

            }
        } 

        return CorBandValueChangeHandler(ctrl);
    }

    function Validate() {            
        var str;
        if (dimensionValue == "CustItemAccess" && document.getElementById("cbCustomer") && document.getElementById("cbCustomer").checked) {
            document.getElementById("IsInventoryPartnerMulticode").checked = false;
        }
        TypeCheckBoxClick("cbCustomer");
        if (document.getElementById("cbCustomer") && document.getElementById("cbCustomer").checked)
        {
            var ref = { type1: document.getElementById("refCustomer1").prop('Value'), type2: document.getElementById("refCustomer2") ? document.getElementById("refCustomer2").prop('Value') : null };
            if (!ref.type1 || ref.type1 == "") {
                alert("请选择往来单位！");                   
                return false;
            }
        }
        else if (document.getElementById("cbInventory") && document.getElementById("<%=cbInventory.ClientID %>").checked) {
            var ref = { inventory1: document.getElementById("<%=refInventory1.ClientID %>").prop('Value'), inventory2: document.getElementById("<%=refInventory2.ClientID %>").prop('Value') };
            if (!ref.inventory1 || ref.inventory1 == "") {
                alert("请选择存货！");
                return false;
            }
        }

        str = document.getElementById("<%=IsInventoryPartnerMulticode.ClientID %>").checked + "|" + dimensionValue + "|" + (document.getElementById("refPartnerClass") ? document.getElementById("refPartnerClass").prop('Value') : "") + "|" + (document.getElementById("refCustomer1") ? document.getElementById("refCustomer1").prop('Value') : "") + "|" + (document.getElementById("refCustomer2") ? document.getElementById("refCustomer2").prop('Value') : "") + "|" + (document.getElementById("refInventoryClass") ? document.getElementById("refInventoryClass").prop('Value') : "") + "|" + (document.getElementById("refInventory1") ? document.getElementById("refInventory1").prop('Value') : "") + "|" + (document.getElementById("refInventory2") ? document.getElementById("refInventory2").prop('Value') : "") + "|" + document.getElementById("refComboCorBand").Value;
        parent.AllowOperData(null, str);
        return false;

    }

    var dimensionValue = "<%=dimensionValue %>";

    function CorBandValueChangeHandler(ctrl) {
        if (document.getElementById("cbCorBand") && document.getElementById("cbCorBand").checked) {
            var ref = document.getElementById("refComboCorBand");
            if (ref.prop('Value') == null || ref.prop('Value') == '') {
                alert("请选择品牌！");
                return false;
            }
            if (document.getElementById("<%=refCustomer1.ClientID %>"))
                document.getElementById("<%=refCustomer1.ClientID %>").prop("Value", null);
            if (document.getElementById("<%=refCustomer2.ClientID %>"))
                document.getElementById("<%=refCustomer2.ClientID %>").prop("Value", null);
        }
    }

    function TypeRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%=refPartnerClass.ClientID %>"))
                document.getElementById("<%=refPartnerClass.ClientID %>").prop("Value", "");
            if (document.getElementById("<%=refPartnerClass.ClientID %>_txt"))
                document.getElementById("<%=refPartnerClass.ClientID %>_txt").value = "";
        }
    }

    function InventoryClassRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%=refInventory1.ClientID %>"))
                document.getElementById("<%=refInventory1.ClientID %>").prop("Value", null);
            if (document.getElementById("<%=refInventory2.ClientID %>"))
                document.getElementById("<%=refInventory2.ClientID %>").prop("Value", null);
        }
    }

    function InventoyRefChangeHandler(ctrl) {
        if (ctrl.prop("Value") != null && ctrl.prop("Value") != "") {
            if (document.getElementById("<%=refInventoryClass.ClientID %>"))
                document.getElementById("<%=refInventoryClass.ClientID %>").prop("Value", "");
            if (document.getElementById("<%=refInventoryClass.ClientID %>_txt"))
                document.getElementById("<%=refInventoryClass.ClientID %>_txt").value = "";
        }
    }
    </script>
</body>
</html>
