<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CopyAddAuth.aspx.cs" Inherits="Ufida.T.Privilege.UI.CopyAddAuth" EnableEventValidation="false" ValidateRequest="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>无标题</title>
    <link type="text/css" rel="Stylesheet" href="../../BAPView/style/Ufida/Common.css" />
<meta http-equiv ="Pragma" content="no-cache" />
<meta charset="utf-8" />
    <style type="text/css">
        #helpDiv
        {
        top: -2px!important;
        }
    </style>
</head>
<body style="background-color: #f9f9f9;overflow:hidden" >  
    <script type="text/javascript">
        //从资源文件中读取提示语;    
        var SaveSuccess = '<%=Resources.Privilege.SaveSuccess %>';
        var skey = '<%=_userFlag %>';
        var aa = '<%=ThemeName %>';
        var NodeValue;
        var myNode;
        var Selected = true;
        var t = '<%=t %>' //0功能字段 1数据
    </script> 

    <form id="form1" runat="server">
    <div>
        <fieldset style="margin-top: 10px">
            <legend>
                <%=Resources.Privilege.SelectUAndG.TrimEnd('！') %></legend>
            <div>
                <div id="treeContainer" style="height: 300px"></div>
            </div>
        </fieldset>
        <br />
        <div <%if (t == 1)
                  {  %>  style="display: none"<%} %>>
        <input id="Radio2" type="radio" name="RadioAdd" checked="checked" onclick="Change(0)" />
        <label for="Radio2">
            <%=Resources.Privilege.Cover%></label>
        &nbsp;
        <input id="Radio1" type="radio" name="RadioAdd" onclick="Change(1)" />
        <label for="Radio1">
            <%=Resources.Privilege.Addition%></label>
        <br />
        </div>
        <fieldset style="margin-top: 10px" >
            <legend>
                <%=Resources.Privilege.Instruction%></legend>
            <div class="tipinfo">
                <div id="Add" style="display: none">
                    &nbsp;<%=Resources.Privilege.SrcExplain%></div>
                <div id="Cover" >
                    &nbsp;<%=Resources.Privilege.TrgExplain%></div>
            </div>
        </fieldset>
        <div class="btnbar" style="padding-top: 18px;text-align:right;padding-right: 10px;">
            <input id="Button1" runat="server" type="button" class="btn_normal big" onclick="Save()" accesskey="o" value='<%$ Resources:Common,CommonOK %>' 
                title="<%$ Resources:Common,CommonOK_Tip %>"  />
            <input id="Button2" runat="server" type="button" class="btn_normal big" onclick="CloseWin()" accesskey="c" value='<%$ Resources:Common,CommonCancel %>'
                title="<%$ Resources:Common,CommonCancel_Tip %>" />
        </div>
    </div>
    </form>
