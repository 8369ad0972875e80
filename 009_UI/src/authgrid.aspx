<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Ufida/T/Privilege/UI/AuthGrid.aspx.cs" Inherits="Ufida.T.Privilege.UI.AuthGridPage" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="cc1" %>
<%@ Import Namespace="Ufida.T.EAP.Utils.Security" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Pragma" content="no-cache" />
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
        <script type="text/javascript">
            debugger;
            var belongType = "<%= HttpInterceptor.HtmlEncode(belongType) %>";
            var isReadOnly = (belongType && belongType == "BelongGroup") ? true : false;
            try{
                // 普及账表 隐藏明细 
                var hiddenmenus = <%=(GetControlIDCode())%>;
            }
            catch(e){
                var hiddenmenus ="";
            }
            var currActorID = "<%= HttpInterceptor.HtmlEncode(actorID) %>";
        </script>
    <form id="form1" style="height: 100%;" runat="server">
        <div style="display: none; height: 100%;" id="divContainerMask">

            <style type="text/css">
                .headerRowStyle {
                    height: 26px;
                }
            </style>

            <cc1:MelverelGrid ID="AuthGrid" runat="server" Height="100%" ReadOnly="false" ShowRowCheckBox="true"
                OnValueChange="OnValueChanged" AfterLoadGrid="AfterLoadGrid" OnPreRender="AuthGrid_PreRender">
            </cc1:MelverelGrid>
        </div>
    </form>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>


<script type="text/javascript">
    
    //有全部的 行CODE  有全部连接的行 [{"Code":"AAA"}]
    var AllLinkRowCode = [
        <% for (int i = 0; i < AllLinkRowCode.Count; i++) { if (i > 0) { Response.Write(","); } Response.Write("{\"Code\":\"" + AllLinkRowCode[i] + "\"}"); } %>
     ];

    //纵向受控制关系 例如： 父Code Name控制 Childs
    //[{"Code":"FIR20","Name":"Edit","Childs":[{"Code":"GLFIR00008","Name":"Edit"},{"Code":"GLFIR00009","Name":"Edit"},{"Code":"GLFIR0001","Name":"Edit"}]}]; 
    var ControlRelation = <%=ControlRelation%>;

    var actorID = "<%= HttpInterceptor.HtmlEncode(actorID)%>";
    var actorType = "<%= HttpInterceptor.HtmlEncode(actorType)%>";
    var belongType = "<%= HttpInterceptor.HtmlEncode(belongType)%>";

</script>
</html>
