<%@ Page language="c#" Inherits="AC_LogSettingBackup" CodeBehind="LogSettingBackupPath.aspx.cs" EnableEventValidation="false" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>选择保存路径</title>
    <meta http-equiv="X-UA-Compatible" content="IE=edge" />
    <link type="text/css" href="RunManage.css" rel="Stylesheet" />
    <link type="text/css" rel="Stylesheet" href="../../BAPView/style/Ufida/Common.css" />
    <base target="_self" />
</head>
<body >
    <form id="form1" runat="server" style="padding:5px 12px;border:1px solid #dfdfdf;height:358px;">
            <div class="AnyTree-container_div">
                <div class="AnyTree-box ">
                    <div id='Tree' style="max-height:298px;overflow:auto;">
                    </div>
                </div>
            </div>
            <div class="BARMToolbar clearfix" style="margin:10px 0;">
                <div class="Buttonpanel">
                    <asp:Button ID="btnOK" CssClass="btn_normal big" OnClientClick="return ReturnPathValue();" AccessKey="s" runat="server" Text="<%$ Resources:Common,CommonSave%>" ToolTip="<%$ Resources:Common,CommonSaveTip%>" />  
                    <asp:Button ID="btnCancel" CssClass="btn_normal big" OnClientClick="return Cancel();" AccessKey="c" runat="server" Text="<%$ Resources:Common,CommonCancel%>"  ToolTip="<%$ Resources:Common,CommonCancel_Tip%>" />  
             </div>
        </div>
    </form>
</body>
</html>
