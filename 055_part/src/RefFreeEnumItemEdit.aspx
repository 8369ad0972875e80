<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RefFreeEnumItemEdit.aspx.cs" Inherits="CommonPage_CardDesigner_RefFreeEnumItemEdit" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <input type="text" id="rtbCode" runat="server" />
        <input type="text" id="rtbName" runat="server" />
        <asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <div id="saveRes" style="display: none"></div>
    </form>
    <script type="text/javascript">
        strCode = "<%= HttpUtility.JavaScriptStringEncode(strCode) %>"; strName = "<%= HttpUtility.JavaScriptStringEncode(strName) %>"; strID = "<%= HttpUtility.JavaScriptStringEncode(strID) %>";
        <%= strLoadJavaScript %>
    </script>
</body>
</html>
