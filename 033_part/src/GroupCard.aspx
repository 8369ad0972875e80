<%@ Page Language="C#" AutoEventWireup="true" EnableViewState="true" EnableEventValidation="false" ValidateRequest="false" CodeBehind="GroupCard.aspx.cs" Inherits="SM_Privilege_GroupCard" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>无标题</title>
    <base target="_self" />
    <meta http-equiv="Expires" content="0">
    <meta http-equiv="Cache-Control" content="no-cache">
    <meta http-equiv="Pragma" content="no-cache">
    <meta charset="utf-8">

    <link type="text/css" rel="Stylesheet" href="../../BAPView/style/Ufida/Common.css" />
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <%=ResourceHelper.GetResourceValue("Voucher", "Voucher8012")%>
        <div id="card" runat="server" style="overflow: auto; overflow-x: hidden; overflow-y: auto; width: 410;
            height: 300;">
        </div>
    </div>
    <input type="hidden" id="hidAction" value="<%:action%>" />
    <input type="hidden" id="hidGroupId" value="<%:groupid%>" />
    </form>
    <script type="text/javascript">

        function Init() {
            //挂载两个属性变更触发事件
            var v = new AppCardClient(document.getElementById("card"));
            v.Context.IsMarketingGroup = false;
            v.Context.IsXaFlag = "No";

            //接收发送过来的数据库数据
            var selSvrSE = v.Context.ModuleFormWizard.CreateEntity("selSvr");
            v.Context.selSvr = [];
            if (selSvrSE.Field("selSvr").Value != null && selSvrSE.Field("selSvr").Value.length > 0) {
                //SERVICE-61010, JSON串中包含字符串null，eval解析json串认为是NULL,解析后又不能转换成字符串
                var selSvrValue = selSvrSE.Field("selSvr").Value.replace(/null/g, "\"\"");
                v.Context.selSvr = eval('(' + selSvrValue + ')');
            }

            var selUserSE = v.Context.ModuleFormWizard.CreateEntity("selUser");
            v.Context.selUser = [];
            if (selUserSE.Field("selUser").Value != null && selUserSE.Field("selUser").Value.length > 0) {
                v.Context.selUser = eval('(' + selUserSE.Field("selUser").Value + ')');
            }

            //机构树
            var treeWidth;
            var treeHeight;
            if (window.showModalDialog) {
                try {
                    treeWidth = parent.document.frames("myframe").size.x;
                    treeHeight = parent.document.frames("myframe").size.y - 22 - 51 - 21;  //弹出窗口的高度-弹出窗口标题栏高度-按钮栏高度-卡片框上方用户组部分高度
                }
                catch (e) {
                    treeWidth = window.parent.document.getElementById("myframe").style.width;
                    treeHeight = window.parent.document.getElementById("myframe").style.height - 22 - 54 - 21;
                }
            }
            else {
                treeWidth = window.opener.parent.document.getElementById("myframe").style.width;
                treeHeight = window.opener.parent.document.getElementById("myframe").style.height - 22 - 54 - 21;
                if (treeWidth.match("px")) {
                    treeWidth = treeWidth.slice(0, (treeWidth.length - 2));
                    treeHeight = treeHeight.slice(0, (treeHeight.length - 2));
                }
            }

            if (treeHeight < 0) {
                treeHeight = 0;
            }
            v.Context.TreeWidth = treeWidth;
            v.Context.TreeHeight = treeHeight;

            var orgTreeSE = v.Context.ModuleFormWizard.CreateEntity("orgTree");
            v.Context.organizationTree = [];
            if (orgTreeSE.Field("organizationTree").Value != null && orgTreeSE.Field("organizationTree").Value.length > 0) {
                v.Context.organizationTree = eval('(' + orgTreeSE.Field("organizationTree").Value + ')');
            }

            ///////////////////////////////////////////////////BDMBUG-37324 营销权限兼容////////////////////////////////////////////////////////////
            var turnToOrgType = v.Context.ModuleFormWizard.CreateEntity("turnToOrgType");
            v.Context.turnToOrgType = "Organization";
            if (turnToOrgType.Field("turnToOrgType").Value != null && turnToOrgType.Field("turnToOrgType").Value.length > 0) {
                v.Context.turnToOrgType = turnToOrgType.Field("turnToOrgType").Value.OrgType;
            }
            //////////////////////////////////////////////////////TAX-24565 适配自营版本//////////////////////////////////////////////////////////////
            if (v.Context.turnToOrgType == "OrgGroup" || v.Context.turnToOrgType == "WSCGroup") {
                v.Context.organizationTree = [];
                v.Context.organizationTree = "";
            }

            var orgTypeSE = v.Context.ModuleFormWizard.CreateEntity("orgType");
            if (orgTypeSE.Field("orgType").Value == "All") {
                v.Context.organizationTree = [];
                if (typeof (organizationTree) != "undefined" && organizationTree != null && typeof (organizationTree.length) != "undefined" && organizationTree.length > 0) {
                    v.Context.organizationTree = organizationTree;
                }
            }

            var isMarketingGroup = v.Context.ModuleFormWizard.CreateEntity("isMarketingGroup");
            if (isMarketingGroup.Field("isMarketingGroup").Value != null && isMarketingGroup.Field("isMarketingGroup").Value.length > 0) {
                v.Context.IsMarketingGroup = isMarketingGroup.Field("isMarketingGroup").Value;
            }
            var isXaFlag = v.Context.ModuleFormWizard.CreateEntity("isXaFlag");
            if (isXaFlag.Field("isXaFlag").Value != null && isXaFlag.Field("isXaFlag").Value.length > 0) {
                v.Context.IsXaFlag = isXaFlag.Field("isXaFlag").Value;
            }
            var errorMessageZeroSE = v.Context.ModuleFormWizard.CreateEntity("errorMessageZero");
            v.Context.ErrorMessageZero = errorMessageZeroSE.Field("errorMessageZero").Value;

            ///启用营销是否隐藏：「适用机构」「是否营销总部」显然示
            var isEnabledMarketingOrganFlag = false;
            var isEnabledMarketingOrganSE = v.Context.ModuleFormWizard.CreateEntity("isEnabledMarketingOrganSE");
            if (isEnabledMarketingOrganSE.Field("isEnabledMarketingOrgan").Value != null && isEnabledMarketingOrganSE.Field("isEnabledMarketingOrgan").Value.length > 0) {
                isEnabledMarketingOrganFlag = isEnabledMarketingOrganSE.Field("isEnabledMarketingOrgan").Value;
            }

        <%if (!canUpdateName)
        {%>            
            //当用户组下挂有用户时，不允许修改
            //v.setReadOnly("Name", true);  //SERVICE-23108,解决该支持网问题注掉该行
            //v.setReadOnly("IsHeadQuarters", true);                 
            <%
        }%>
        <%if (!canUpdateHead)
        {%>
            //机构组不允许修改是否总部
            v.setReadOnly("IsHeadQuarters", true);
            //v.setReadOnly("IsHeadQuarters", true);                 
            <%
        }%>
        <%if (action == "add" && isEnabledMarketingOrgan)
        {%>
            //启用机构默认勾选总部
            v.setFieldValue("IsHeadQuarters", true);
            <%
        }%>
        <%if(isPublicCloud() && action == "add"){%>
            //设置web用户 移动用户 默认值，如果不在这里设置下，那么不改变值，请求回发时，默认不带着IsWeb IsMobile字段，不知为何
            v.setFieldValue("IsWeb", true);
            v.setFieldValue("IsMobile", false);
            v.setFieldValue("IsDst", false);
            <%}%>
        }

        void function() {
            Init();
        }();

    </script>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
