<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" ValidateRequest="false" EnableSessionState="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="cc1" %>
<%@ Import Namespace="Ufida.T.BAP.Base" %>
<%@ Import Namespace="Ufida.T.BAP.Web.PageStaticize" %>
<%--
    页面静态化: 栏目设置(Columnset)的表格。页面的 Ajax 方法(如 001 的 DataCheck)在静态化文件不存在时
    以 PageStaticizeHelper.OpenUrl 打开本页(ID: 表格的 ID, StaticizeFileName: 文件名), 表格按当前用户的
    栏目设置布局, 其 html 写入静态化文件。本页不用 ASP.NET 会话, 故打开它的 Ajax 方法占用会话时也不等待。
--%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Grid.ID = Request.QueryString["ID"];
        string columnset = Request.QueryString["Columnset"];
        ColumnSetHelp.SetGridColumns(Grid, BusinessContext.Current.UserInfo.UserID, columnset, columnset, string.Empty, string.Empty, string.Empty);
    }

    protected override void Render(HtmlTextWriter writer)
    {
        base.Render(writer);
        if (Request.QueryString["StaticizeFileName"] != null)
        {
            PageStaticizeHelper.SaveStaticizeFile(Request.QueryString["StaticizeFileName"], Grid);
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:MelverelGrid ID="Grid" runat="server" ReadOnly="true" />
    </form>
</body>
</html>
