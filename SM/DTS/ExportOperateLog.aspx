<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExportOperateLog.cs" Inherits="ExportOperateLog" %>
<%@ Import Namespace="Ufida.T.EAP.DTS.DTO" %>
<%--
    导出日志: 075 的系统导出在导出后打开本页(sid 为该次导出), 显示它缓存的各单据的导出结果和
    导出文件的下载链接。
--%>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>导出日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Repeater ID="LogList" runat="server">
            <HeaderTemplate><table id="logs"><tr><th>数据</th><th>成功</th><th>失败</th></tr></HeaderTemplate>
            <ItemTemplate><tr><td><%# HttpUtility.HtmlEncode(((OperateLogs)Container.DataItem).Title) %></td><td><%# ((OperateLogs)Container.DataItem).SucceedCount %></td><td><%# FailCount((OperateLogs)Container.DataItem) %></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <asp:HyperLink ID="FailLogLink" runat="server" Text="下载导出文件" />
        <input type="button" value="关闭" onclick="window.close();" />
    </form>
</body>
</html>
