<%@ Page Language="C#" AutoEventWireup="true" Inherits="Ufida.T.SM.UI.Attachment" Codebehind="Attachments.aspx.cs" EnableEventValidation="false" ValidateRequest="false" %>

<%@ Register TagPrefix="eap" Namespace="Ufida.T.EAP.WebControls" Assembly="Enterprise" %>
<%@ Import Namespace="System.Globalization" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <meta http-equiv="X-UA-Compatible" content="IE=edge,chrome=1" />
    <meta http-equiv="pragma" content="no-cache" />
    <meta http-equiv="Cache-Control" content="no-cache, must-revalidate" />
    <meta http-equiv="expires" content="-1" />
    <base target="_self" />
    <title>附件管理器</title>
    <link type="text/css" rel="stylesheet" href="../../UFControls/Ufida/voucher/common.css" />
    <link type="text/css" rel="Stylesheet" href="../../BAPView/style/Ufida/Common.css" />
    <link type="text/css" rel="Stylesheet" href="../../css/common/t-btn.css" />
    <link type="text/css" rel="Stylesheet" href="../../lib/css/bootstrap.min.css" />
    <link type="text/css" rel="Stylesheet" href="attachments.css" />
    <link type="text/css" rel="Stylesheet" href="js/print.min.css" />
</head>
<script>
    var templateName = "<%=templateName %>";
    var dtoProp = "<%=dtoProp %>";
    var associateID = "<%=associateID %>";
    var accessState = "<%=accessState %>";
    var fileSizeLimit = "<%=MaxSize.ToString() %> MB";
    var fileSizeLimitjqfu = "<%=MaxSize.ToString() %>";
    var disabled=<%=ReadOnly ? "true" : "false" %>;
    var dir = "<%=dir%>";
    var policy = "<%=policy%>";
    var ossAccessKeyId = "<%=aliaccessid%>";
    var signature = "<%=signature%>";
    var uploadurl = "<%=uploadurl%>";
    var stsToken ="<%=stsToken%>";
    var isSaas = "<%=isSaas%>";
    var isLocalUpload="<%=isLocalUpload%>";
    var detailId = "<%=detailId %>";
    var urlfromsrc = "<%=urlfromsrc %>";
    var newCellId = "<%=newCellId %>";
    var mId = "<%=mId %>";
    var sysId = "<%=sysId %>";
    var source = "<%=source %>";
</script>
<script type="text/javascript" src="js/print.min.js"></script>

<body>
    <form runat="server" id="form1" style="padding: 1px; margin: 0px">
        <div>
            <div id="toolbarContainer">
            </div>
        </div>
        <div>
            <eap:MultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0" BorderStyle="None">
                <eap:PageView ID="PageView1" runat="server" style="height: 203px">
                    <div id="fileListPanel" style="overflow: hidden">
                        <asp:GridView ID="GridView1" runat="server" OnDataBound="GridView1_DataBound" AutoGenerateColumns="False"
                             PageSize="6" DataKeyNames="ID,AttStatus,TemplateName" AllowPaging="true" HeaderStyle-CssClass="headerRowStyle"
                            RowStyle-CssClass="rowStyle" EmptyDataRowStyle-CssClass="rowStyle" AlternatingRowStyle-CssClass="alternatingRowStyle" ShowHeaderWhenEmpty="true">
                             <PagerSettings Mode="NumericFirstLast" />
                            <HeaderStyle Height="30px" />
                            <RowStyle Height="30px" />
                            <EmptyDataRowStyle Height="220px" CssClass="rowStyle emptyRowStyle" />
                            <EmptyDataTemplate></EmptyDataTemplate>
                            <PagerTemplate>
                                <div id="pagetooltip">
                                    <asp:LinkButton ID="LinkButton5" runat="server" CommandName="Page" CommandArgument="First" ToolTip="第一页" OnClick="Pager_Click"
                                            Enabled='<%# !(this.currPageIndex == 0) %>'><span class="ticon ticon-homepage"></span></asp:LinkButton>
                                    <asp:LinkButton ID="LinkButton1" runat="server" CommandArgument="Prev" CommandName="Page" ToolTip="上一页" OnClick="Pager_Click"
                                            Enabled='<%# !(this.currPageIndex == 0) %>'><span class="ticon ticon-previous"></span></asp:LinkButton>
                                    <asp:Label ID="lblCurrPageIndex" runat="server" Text='<%# Convert.ToString(this.currPageIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>'></asp:Label>
                                    /<asp:Label ID="Label2" runat="server" Text='<%# Convert.ToString(this.totalPageCount, System.Globalization.CultureInfo.CurrentCulture) %>'></asp:Label>
                                    <asp:LinkButton ID="LinkButton6" runat="server" CommandName="Page" CommandArgument="Next" ToolTip="下一页" OnClick="Pager_Click"
                                            Enabled='<%# !(this.currPageIndex == this.totalPageCount-1) %>'><span class="ticon ticon-next"></span></asp:LinkButton>
                                    <asp:LinkButton ID="LinkButton3" runat="server" CommandArgument="Last" CommandName="Page" ToolTip="最后一页" OnClick="Pager_Click"
                                        Enabled='<%# !(this.currPageIndex == this.totalPageCount-1) %>'><span class="ticon ticon-lastpage"></span></asp:LinkButton>
                                </div>
                            </PagerTemplate>
                            <Columns>
                                <asp:TemplateField>
                                    <HeaderTemplate>
                                        <input type="checkbox" id='checkAll' name="checkAll" onclick="checkAllRow();" />
                                    </HeaderTemplate>
                                    <ItemTemplate>
                                        <asp:CheckBox ID="CheckedRow" name="chkSelect" runat="server" onclick="fileCheckHandler(this);" OnPreRender="CheckedRow_PreRender"></asp:CheckBox>
                                    </ItemTemplate>
                                    <HeaderStyle Width="28px" CssClass="e" />
                                    <ItemStyle CssClass="cellStyle" />
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="文件名">
                                    <ItemTemplate>
                                        <div class="fileNameTxt txtformat" title='<%# Convert.ToString(Eval("FileName"), System.Globalization.CultureInfo.CurrentCulture) %>'>
                                            <%# Convert.ToString(Eval("FileName"), System.Globalization.CultureInfo.CurrentCulture) %>
                                        </div>
                                        <div class="t-dropdown-menu">
                                            <a id="dropdownMenu2" class="t-more rowAction">
                                                <span class="ticon ticon-more"></span>
                                            </a>
                                            <ul class="t-list" aria-labelledby="dropdownMenu2">
                                                <li><a class='t-row-download' target="_download" title="下载"
                                                        href='<%# "Attachments.aspx?m=d&id="+Eval("ID")+"&attstatus="+Eval("AttStatus")+"&templateName="+Eval("TemplateName") %>'
                                                        >下载</a></li>
                                                <li>
                                                    <asp:LinkButton id="rowDelBtn" runat="server" OnClick="submitButton_Click" title="删除"
                                                        OnClientClick="rowDelAction(this);ToolbarClicked('DeleteS',this);return false;"
                                                        CommandName='<%# Convert.ToString(Eval("ID"), System.Globalization.CultureInfo.CurrentCulture) %>'>删除
                                                    </asp:LinkButton>
                                                </li>
                                            </ul>
                                        </div>
                                            <asp:PlaceHolder runat="server" Visible='<%# CheckIsVisible(Eval("FileType").ToString(), Convert.ToString(Eval("UploadPath"))) %>'>
                                                <a href="javascript:void(0)" onclick="previewEven('<%# Convert.ToString(Eval("ID"), System.Globalization.CultureInfo.CurrentCulture) %>','<%# Convert.ToString(Eval("AttStatus"), System.Globalization.CultureInfo.CurrentCulture) %>')" title="预览"
                                                    class="ticon ticon-preview rowAction"></a>
                                                
                                            </asp:PlaceHolder>
                                            
                                    </ItemTemplate>
                                    <HeaderStyle CssClass="e" />
                                    <ItemStyle CssClass="cellStyle t-fileAction" />
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="大小">
                                    <ItemTemplate>
                                        <div>
                                            <%# Convert.ToString(BytesConvert(double.Parse(Eval("FileSize").ToString())), System.Globalization.CultureInfo.CurrentCulture) %>
                                        </div>
                                    </ItemTemplate>
                                    <HeaderStyle CssClass="e" Width="85px" />
                                    <ItemStyle CssClass="cellStyle" />
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="上传人">
                                    <ItemTemplate>
                                        <div title='<%# Convert.ToString(Eval("Creater"), System.Globalization.CultureInfo.CurrentCulture) %>' style="width: 70px;" class="txtformat">
                                            <%# Convert.ToString(Eval("Creater"), System.Globalization.CultureInfo.CurrentCulture) %>
                                        </div>
                                    </ItemTemplate>
                                    <HeaderStyle CssClass="e" Width="70px" />
                                    <ItemStyle CssClass="cellStyle" />
                                </asp:TemplateField>
                                <asp:BoundField DataField="CreateTime" HeaderText="上传时间">
                                    <HeaderStyle CssClass="e" Width="120px" />
                                    <ItemStyle CssClass="cellStyle" />
                                </asp:BoundField>
                            </Columns>
                        </asp:GridView>
                    </div>
                </eap:PageView>
                <eap:PageView ID="PageView2" runat="server">
                    <!--以下是参数设置 功能-->
                </eap:PageView>
            </eap:MultiPage>
        </div>
        <asp:HiddenField ID="hfTemplateName" runat="server" />
        <asp:HiddenField ID="hfDtoProp" runat="server" />
        <asp:HiddenField ID="hfAssociateID" runat="server" />
        <asp:HiddenField ID="hfAccessState" runat="server" />
        <asp:HiddenField ID="hfCurrPageIndexState" runat="server" />
        <asp:HiddenField ID="hfPageCount" runat="server" />
        <asp:HiddenField ID="hfDetailId" runat="server" />
        <asp:HiddenField ID="hfAttType" runat="server" />
        <asp:HiddenField ID="hfUrlFromSrc" runat="server" />
        <asp:HiddenField ID="hfNewCellId" runat="server" />
        <asp:Button ID="Delete" runat="server" Style="display: none" />
        <input id="uploadAtt" type="file" name="files[]" multiple style="display: none" />
    </form>
</body>
</html>
