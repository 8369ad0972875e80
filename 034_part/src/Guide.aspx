<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Guide.aspx.cs" Inherits="GL_UserDefinedTransform_Guide" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="ASP" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title><%= pageTitle %></title>
    <script type="text/javascript">var formulaTextId = "<%= formulaTextId %>", rows = <%= rows %>, cols = <%= cols %>;</script>
</head>
<body>
    <form id="form1" runat="server">
        <uc:tufo_formreport_control_control_ascx ID="Control" runat="server" />
        <input type="button" value="<%= btnOK %>" />
        <input type="button" value="<%= btnCancel %>" />
    </form>
</body>
</html>
