<%@ Page Language="c#" CodeBehind="SYSImportData.aspx.cs" EnableEventValidation= "False" AutoEventWireup="True" Inherits="SYSImportData" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <base target="_self" />
    <meta http-equiv="Pragma" content="no-cache">
    <meta http-equiv="X-UA-Compatible" content="IE=edge">
    <link href="../../UFControls/Ufida/Voucher/common.css" rel="stylesheet" type="text/css" />
    <title><%=Resources.Account.Account1141%></title>
</head>
    <script>
        window.isStopBackspaceKey = true;
        var groupurl = "<%=groupurl%>";
        var newImport = document.getElementById("<%=rbtnNewImport.ClientID%>");
                var notImport = document.getElementById("<%=rbtnNotImport.ClientID%>");
         if (newImport == null) {
                if (notImport != null) {
                    notImport.checked = true;
                }
            }
            else {
                if (newImport.checked == false) {
                    document.getElementById("trOverrideImport").style.display = "none";
                } else {
                    document.getElementById("trOverrideImport").style.display = "block";
                }
            }
        function resizeLoad() {
            var newImport = document.getElementById("<%=rbtnNewImport.ClientID%>");
                var notImport = document.getElementById("<%=rbtnNotImport.ClientID%>");
            if (newImport) {
                if (notImport != null) {
                    notImport.checked = true;
                }
                else {
                    if (newImport.checked == false) {
                        document.getElementById("trOverrideImport").style.display = "none";
                    } else {
                        document.getElementById("trOverrideImport").style.display = "block";
                    }
                }
            } else {
                document.getElementById("trOverrideImport").style.display = "none";
            }
        }
    </script>
<body bgcolor="#EBF1F5" class="body_kj">
    <form id="form1" runat="server" enctype="multipart/form-data"><%=Resources.Account.Account1167%></td>
                                            <td>
                                            <%=LoadGroupRadio()%>
        <div id="divDataGrid" runat="server" style="height:370px; overflow-y:auto;overflow-x:auto">
                                                <asp:GridView id="ImportDataGrid" runat="server" AutoGenerateColumns="False" DataKeyNames="Name,DisposalType,Title,IsReadOnly"
                                        CssClass="smartGrid" OnRowCreated="ImportDataGrid_RowCreated"
                                         OnRowDataBound="ImportDataGrid_RowDataBound">
                                <Columns>
                                    <asp:TemplateField HeaderText="<%$Resources:Account,Account1156%>">
                                        <ItemTemplate>
                                                            
                                                                <asp:CheckBox ID="CheckBoxSelect" EnableViewState="true" Enabled='<%# !System.Convert.ToBoolean(Eval("IsReadOnly")) %>' runat="server">
                                                                </asp:CheckBox>
                                                            
                                        </ItemTemplate>
                                        <HeaderTemplate>
                                                                    <asp:CheckBox ID="CheckBoxAllSelect" onclick="selectOther(document.form1,this)" runat="server">
                                                                    </asp:CheckBox>
                                                                
                                        </HeaderTemplate>
                                        
                                    </asp:TemplateField>
                                    <asp:BoundField  Visible="False" DataField="ModuleName" HeaderStyle-Width="100px" HeaderText="<%$Resources:Account,PrintTempImportModule%>"></asp:BoundField>
                                    <asp:BoundField  DataField="Title" HeaderStyle-Width="250px" HeaderText="<%$Resources:Account,Account1170%>"></asp:BoundField>
                                    <asp:TemplateField HeaderStyle-Width="250px" HeaderText="<%$Resources:Account,Account1171%>">
                                        <ItemTemplate>
                                                                <asp:FileUpload ID="FileUpload" runat="server" CssClass="" Width="250px" onkeydown="return false;" Enabled="False"
                                                                    OnChange="checkFile(this);"/>
                                                                <input type="file" id="fileInput" runat="server" class="fileInput" multiple="multiple" disabled="disabled"
                                                                    allowedfileextensions=".bof" ContentEditable="false" style="display:none;"  name="file" />
                                                                <input  id="uploadFiles" runat="server" type="text" style="display:none;" />
                                                            
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:BoundField HeaderText="Name" DataField="Name" Visible="false" />
                                    <asp:BoundField HeaderText="IsReadOnly" DataField="IsReadOnly" Visible="false" />
                                    <asp:BoundField HeaderText="DisposalType" DataField="DisposalType" Visible="false" />
                                </Columns>
                                <HeaderStyle CssClass="headerRowStyle" Height="15px" />
                                <RowStyle CssClass="rowStyle" />
                            </asp:GridView>
                                                
                                                </div>
                                            </td>
                                        </tr>
                                    </table>
                                    <asp:CheckBox ID="CheckBoxStop" Width="125px" runat="server" style="margin:4px 16px 0"
                            OnCheckedChanged="CheckBoxStop_CheckedChanged" Text="<%$Resources:Account,Account1172%>">
                        </asp:CheckBox></td>
                            </tr>
                        </table>
        <table id="tableIMport" runat="server" cellspacing="0" cellpadding="0" style="height: 30px;margin-left:10px;">
            <tr id="trVoucherImport" runat="server" style="display:none;">
                <td style="padding-left: 8px; width:210px; height:25px;">
                   <%=Resources.Account.VoucherImportAutoCode%>
                </td>
                <td style="text-align:left; width:250px;">
                    <asp:RadioButton ID="rbtnDataCode" GroupName="VoucherImport" Checked="true" Text="<%$Resources:Account,VoucherImportDataCode%>" runat="server"></asp:RadioButton>
                </td>
                <td style="text-align:left;width:80px;">
                    <asp:RadioButton ID="rbtnNewCode" GroupName="VoucherImport" Text="<%$Resources:Account,VoucherImportNewCode%>"  runat="server"></asp:RadioButton>
                </td>
            </tr>
            <tr id="trNewImport" runat="server" style="display:none;">
                <td style="padding-left: 8px; width:210px; height:25px;">
                   <%=Resources.Account.Account1477%>
                </td>
                <td style="text-align:left; width:250px;">
                    <asp:RadioButton ID="rbtnNewImport"  GroupName="docImport" Text="<%$Resources:Account,Account1478%>" runat="server"></asp:RadioButton>
                </td>
                <td style="text-align:left;">
                    <asp:RadioButton ID="rbtnNotImport"  GroupName="docImport" Checked="true" Text="<%$Resources:Account,Account1175%>" runat="server"></asp:RadioButton>
                </td>
            </tr>
            <tr id="trDocImport" runat="server" style="display:block;">
                <td style="padding-left: 8px; width:210px; height:25px;">
                   <%=Resources.Account.Account1173%>
                </td>
                <td style="text-align:left; width:250px;">
                    <asp:RadioButton id="RButtClear" GroupName="Stop" Checked="True" Text="<%$Resources:Account,Account1174%>" runat="server"></asp:RadioButton>
                </td>
                <td style="text-align:left;">
                    <asp:RadioButton id="RButtNotInport" GroupName="Stop" Text="<%$Resources:Account,Account1175%>" runat="server"></asp:RadioButton>
                </td>
            </tr>
            <tr id="trVouImport" runat="server" style="display:none;">
                <td style="padding-left: 8px; width:210px; height:25px;">
                   <%=Resources.Account.VoucherNoArchives%>
                </td>
                <td style="text-align:left; width:250px;">
                    <asp:RadioButton ID="btnVouClear" GroupName="VouImport" Checked="true" Text="<%$Resources:Account,VoucherImportClear%>" runat="server"></asp:RadioButton>
                </td>
                <td style="text-align:left;">
                    <asp:RadioButton ID="btnVouNotImport"  GroupName="VouImport"  Text="<%$Resources:Account,Account1175%>" runat="server"></asp:RadioButton>
                </td>
            </tr>
            <tr id="trOverrideImport" runat="server" style="display:none;">
                <td></td>
                <td align="left" colspan="2" >
                    <asp:CheckBox ID="chkOverrideImport" Text="<%$Resources:Account,DataImportOverride%>" runat="server"></asp:CheckBox>
                     
                </td>
            </tr>
            <tr id="trImportMsg" runat="server" style="display:none;">
                <td></td>
                <td align="left" colspan="2"  >
                    <asp:CheckBox ID="chkImportMsg" Text="<%$Resources:Account,DataImportMsg%>" runat="server"></asp:CheckBox>
                </td>
            </tr>
            <tr id="trTempImport" runat="server" style="display:none;">
                <td style="padding-left: 8px; ">
                   <%=Resources.Account.PrintTemplateImport%>
                    
                </td>
                <td>
                    <asp:RadioButton ID="rbtnTempNew"  GroupName="TempImport" Text="<%$Resources:Account,DataImportOverride%>" runat="server"></asp:RadioButton>
                    
                </td>
                <td>
                    <asp:RadioButton ID="rbtnTempNot"   GroupName="TempImport" Checked="true" Text="<%$Resources:Account,Account1175%>" runat="server"></asp:RadioButton>
                    
                </td>
            </tr>
        </table>
                        <!--导入-->
                        <asp:Button ID="ButtOk" CssClass="btn_normal big" AccessKey="o" OnClientClick="return Check();" Text="<%$Resources:Common, CommonOK%>" ToolTip="<%$Resources:Common, CommonOK_Tip%>" OnClick="ButtOk_Click" runat="server"></asp:Button>
                        <asp:Button ID="ButtCancel" OnClientClick="CancelWin();return false;" CssClass="btn_normal big" AccessKey="c" Text="<%$Resources:Common, CommonCancel%>" ToolTip="<%$Resources:Common, CommonCancel_Tip%>"  runat="server"></asp:Button>
                    </td>
                </tr>
            </table>
        </div>
        <!--用iframe模拟文件下载-->
    </form>
    <iframe id="download" name="download" height="0px" width="0px" style="display:none;"></iframe>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
