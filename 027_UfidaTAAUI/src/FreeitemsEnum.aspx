<%@ Page Language="C#" CodeBehind="FreeitemsEnum.aspx.cs" Inherits="Ufida.T.AA.UI.FreeitemsEnum" EnableEventValidation="false" %>

<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8"/>
    <title>
        <%=GetGlobalResourceObject("AA", "AA_FreeItemsEnum_Title") %>
    </title>
    <base target="_self" />

    <link href="../App_Themes/Ufida/common.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server" style="margin: 0px; padding: 0px;">
        <div>
            <table style="border:0px;height:400px;width:430px; margin: 0px; padding: 0px;table-layout:fixed;">
                <tr>
                    <td valign="top" width="190">

                        <asp:ListBox ID="ListBox_left" SelectionMode="Multiple" runat="server"
                            Style="margin-left: 5px; margin-top: 0px; padding-left: 5px;width:180px; height:400px;" onclick="javascript:ListBoxLeftItemSelected()" type="Absolute"
                            top="20px"></asp:ListBox></td>
                        <asp:ListBox ID="ListBox_right" SelectionMode="Multiple" runat="server" Style="margin-right: 5px; margin-top: 0px; margin-bottom: 0px; display: block;width:180px;height:400px;" onclick="javascript:ListBoxRightItemSelected()">
                        </asp:ListBox>

                    </td>
                </tr>
                <tr>
                    <td align="right">
                        <asp:Button ID="Button1" runat="server" OnClientClick="collectData()" Style="margin-top: 2px; position: absolute; right: 110px" Width="50px" OnClick="Button1_Click" />
                    </td>
                    <td></td>
                    <td  align="right">
                        <asp:Button ID="Button2" runat="server" OnClientClick="return ClickCancel();" Style="margin-top: 2px; position: absolute; right: 50px;" Width="50px" />
                        <asp:Button ID="Button0" runat="server" OnClientClick="return ClickEnumAdd();"
                            Width="80px"  Style="margin-top: 2px; position: absolute; left: 105px"
                            />
                        <asp:HiddenField ID="HiddenField1" runat="server" />
                        <asp:HiddenField ID="HiddenField2" runat="server" />
                     </td>
               </tr>
            </table>
        </div>
    </form>
    <div id="hiddenScript" runat="server" style="height: 0px; width: 0px; float: left;">
    </div>
   <script type='text/javascript' src='../js/statistics/statistics.js'></script>
</body>
</html>

<script type="text/javascript">
    var tip1 = '<%=GetGlobalResourceObject("AA", "AA_FreeItem_Tip1")%>';
    var tip2 = '<%=GetGlobalResourceObject("AA", "AA_FreeItem_Tip2")%>';

    if (document.getElementById('hiddenScript').innerHTML == '') {
        var rightValue = "";
        var inventoryID = window.dialogArguments != undefined ? window.dialogArguments : window.contentWindow.dialogArguments;
        var rtnValues = new Array();

        var func;
        function collectData() {
            rtnValues = new Array();
            rtnValues[0] = "";
            rtnValues[1] = rightValue;
            var idenumfreeitem = (window.location.search.match(/[?&]id=([^&]*)/) || ['', ''])[1];

            var result;
            AjaxProxy("FreeitemsEnum", "Validate", inventoryID, idenumfreeitem, rightValue, function (ret) {
                result = ret.value;
            });
            if (result != null) {
                alert(result);
                return;
            }
            var newArray = '';
            for (var i = 0; i < rtnValues[1].length; i++) {
                if (i != rtnValues[1].length - 1) {
                    newArray = newArray + rtnValues[1][i] + ',';
                }
                else {
                    newArray = newArray + rtnValues[1][i];
                }
            }
            document.getElementById('HiddenField1').value = newArray;
            document.getElementById('HiddenField2').value = func;
        }
        return collectData();
    }
    else {
        eval(document.getElementById('hiddenScript').innerHTML);
        return collectData();
    }
</script>
