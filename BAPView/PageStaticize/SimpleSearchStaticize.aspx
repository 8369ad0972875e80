<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" ValidateRequest="false" EnableSessionState="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.SearchControl" TagPrefix="cc1" %>
<%@ Import Namespace="Ufida.T.BAP.Web.PageStaticize" %>
<%--
    页面静态化: 查询(SearchName)的简单查询界面。页面的 Ajax 方法(如 001 的零售数据清除)在静态化文件不存在
    时以 PageStaticizeHelper.OpenUrl 打开本页(ID: 查询控件的 ID, ControlWidth/Width/Height: 其尺寸,
    StaticizeFileName: 文件名), 查询控件的 html 写入静态化文件。本页不用 ASP.NET 会话, 故打开它的 Ajax 方法
    占用会话时也不等待。
--%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Search.ID = Request.QueryString["ID"];
        Search.SearchName = Request.QueryString["SearchName"];
        Search.ControlWidth = Unit.Parse(Request.QueryString["ControlWidth"]);
        Search.Width = Unit.Parse(Request.QueryString["Width"]);
        Search.Height = Unit.Parse(Request.QueryString["Height"]);
    }

    protected override void Render(HtmlTextWriter writer)
    {
        base.Render(writer);
        if (Request.QueryString["StaticizeFileName"] != null)
        {
            PageStaticizeHelper.SaveStaticizeFile(Request.QueryString["StaticizeFileName"], Search);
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
        <cc1:SimpleSearchControl ID="Search" runat="server" />
    </form>
</body>
</html>
