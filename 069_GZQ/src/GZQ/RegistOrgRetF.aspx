<%@ Page Language="C#" EnableEventValidation="false" %>
<%@ Import Namespace="Ufida.T.EAP.DataStruct.Context" %>
<%--
    启用云企业失败: SelectOrg.aspx 在失败时执行(Server.Execute)或让页面转到本页, 显示失败原因:
    msg 参数(提示或错误码), 否则会话中的 RegistOrgRetF_msg。
--%>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title></title>
</head>
<body>
    <div id="msg"><%= HttpUtility.HtmlEncode(Request.QueryString["msg"] ?? Convert.ToString(TPContext.Current.Session["RegistOrgRetF_msg"])) %></div>
</body>
</html>
