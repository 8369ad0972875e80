<%@ Page Language="C#" AutoEventWireup="True" CodeBehind="ControlPage.aspx.cs" ValidateRequest="False" EnableEventValidation="false" Inherits="SM_Privilege_ControlPage" %>

<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="Ufida.T.EAP.Privilege.Interface" %>
<%-- Its class Resources would hide the resource classes (Resources.Privilege) the page reads, and the page uses nothing of it:
<%@ Import Namespace="Ufida.T.EAP.Aop" %> --%>
<%@ Import Namespace="Ufida.T.EAP.Data" %>
<%@ Import Namespace="Ufida.T.EAP.DataStruct" %>
<%@ Import Namespace="Ufida.T.EAP.DataStruct.Context" %>
<%@ Import Namespace="Ufida.T.EAP.ZalleLix.UI" %>
<%@ Import Namespace="Ufida.T.EAP.CommonDTO" %>
<%-- No type in this build stands in Ufida.T.EAP.CommonInterface.System, and the page uses none:
<%@ Import Namespace="Ufida.T.EAP.CommonInterface.System" %> --%>
<%-- Likewise Ufida.T.EAP.CommonDTO.System:
<%@ Import Namespace="Ufida.T.EAP.CommonDTO.System" %> --%>
<%@ Import Namespace="Ufida.T.EAP.Privilege.DTO" %>
<%@ Import Namespace="Ufida.T.SM.AccountOption.Interface" %>
<%@ Import Namespace="AjaxPro" %>
<%-- Likewise Ufida.T.EAP.PrivilegeDTO:
<%@ Import Namespace="Ufida.T.EAP.PrivilegeDTO" %> --%>
<%@ Import Namespace="Ufida.T.EAP.Privilege" %>
<%@ Import Namespace="Ufida.T.EAP.DataStruct" %>
<%@ Import Namespace="Ufida.T.SM.CommonInterface" %>
<%@ Import Namespace="Ufida.T.EAP.Privilege.Interface" %>
<%@ Import Namespace="Ufida.T.EAP.ErrorInfo" %>
<%@ Import Namespace="Ufida.T.EAP.WebController" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%=pagetitle %> - <%=Resources.Privilege.AllSelectd %></title>
    <script type="text/javascript" src="../../js/webcomponent/smartgrid.js"></script>
    <script type="text/javascript" src="../../common/Culture/UFIdeScript.js"></script>
<script type="text/javascript">
const MSG_ALERT_SAVESUCCESS = '<%=Resources.Privilege.SaveSuccess%>';
var datachanges = false;  
var menuCode = "<%=HttpUtility.JavaScriptStringEncode(menucode) %>";
var actorID = "<%=HttpUtility.JavaScriptStringEncode(actorID) %>";
var actorType = "<%=HttpUtility.JavaScriptStringEncode(actorType) %>";
var isReadyOnly = "<%=isReadyOnly %>";
var  initChecked= "<%= HttpUtility.JavaScriptStringEncode(initChecked) %>";
var isControlField = "<%=HttpUtility.JavaScriptStringEncode(isControlField) %>";
var AuthArray = new Array();
var defChecked = <%=defChecked %>;

</script>
</head>
<body>
    <form runat="server">

            <div class="smartGrid" style="padding: 10px; width: 630px; margin-left: 5px; margin-top: 5px;">

                <div style="height: 230px; overflow-y: auto; overflow-x: hidden;">
                <%=InitTable() %>

                </div>

                <div style="margin: 20px;">

                    <table cellspacing="0" cellpadding="0" border="0">
                        <tbody>
<%=sbTxts.ToString()%>
                        </tbody>
                    </table>
                </div>
            </div>
        
        <div id="bottomPart">
            <% if(!string.IsNullOrEmpty(controlJS)){ %>
        <!--扩展JS 要在ControlPage.js 前加载 -->
        <script type="text/javascript" src="<%=controlJS %>"></script>
        <%} %>
        </div>

    </form>
    
<script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
