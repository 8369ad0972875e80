<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImportOperateLog.cs" Inherits="ImportOperateLog" %>
<%@ Import Namespace="Ufida.T.EAP.DTS.DTO" %>
<%--
    导入日志: 039 的期初导入控件和 076 的系统导入在导入后打开本页, 显示它们缓存的各单据的导入
    结果(成功、失败的条数)和失败清单的下载链接。
--%>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>导入日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Repeater ID="LogList" runat="server">
            <HeaderTemplate><table id="logs"><tr><th>数据</th><th>成功</th><th>失败</th></tr></HeaderTemplate>
            <ItemTemplate><tr><td><%# HttpUtility.HtmlEncode(((OperateLogs)Container.DataItem).Title) %></td><td><%# ((OperateLogs)Container.DataItem).SucceedCount %></td><td><%# FailCount((OperateLogs)Container.DataItem) %></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <asp:HyperLink ID="FailLogLink" runat="server" Text="下载失败清单" />
        <input type="button" value="关闭" onclick="window.close();" />
    </form>
</body>
</html>
