#pragma warning disable 1591

namespace ASP {
    using AjaxPro;
    using Smart.Web.UI.WebControls;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Ufida.T.EAP.AopBase;
    using Ufida.T.EAP.Utils;
    using Ufida.T.EAP.WebControls;
    using Ufida.T.EAP.WebControls.Grid;
    using Ufida.T.EAP.WebControls.Utility;
    using Ufida.T.EAP.WebControls.UWC;
    using Ufida.T.SM.Login.Interface;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Runtime.CompilerServices.CompilationLocationAttribute(@"~/SM/BackUpRestore/RestoreChoose.aspx", @"SM/BackUpRestore/RestoreChoose.aspx.cs")]
    public class sm_backuprestore_restorechoose_aspx : global::RestoreChoose, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        public sm_backuprestore_restorechoose_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/SM/BackUpRestore/RestoreChoose.aspx";
            if ((ASP.sm_backuprestore_restorechoose_aspx.@__initialized == false)) {
                ASP.sm_backuprestore_restorechoose_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/SM/BackUpRestore/RestoreChoose.aspx";
                dependencies[1] = "~/SM/BackUpRestore/RestoreChoose.aspx.cs";
                ASP.sm_backuprestore_restorechoose_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.sm_backuprestore_restorechoose_aspx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n        ");
            __w.Write(Resources.Account.Account1406);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Pragma");
            @__ctrl.Content = "no-cache";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "X-UA-Compatible");
            @__ctrl.Content = "IE=edge";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl4 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 540, true));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.RadioButton @__BuildControlRButtNew() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.RButtNew = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RButtNew";
            @__ctrl.AutoPostBack = false;
            @__ctrl.Checked = true;
            @__ctrl.EnableTheming = true;
            @__ctrl.GroupName = "Restore";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CheckedChange()");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControlLabelAccountCode() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelAccountCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LabelAccountCode";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1204"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlCustomValidatorAccountNum() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.CustomValidatorAccountNum = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CustomValidatorAccountNum";
            @__ctrl.ControlToValidate = "TxtBoxCode";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "Group1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderCustomValidatorAccountNum));
            return @__ctrl;
        }
        
        private void @__RenderCustomValidatorAccountNum(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("<img alt=\"");
            __w.Write(Resources.Account.AccountCodeExist);
            __w.Write("\" title=\"");
            __w.Write(Resources.Account.AccountCodeExist);
            __w.Write("\"\r\n                                        src=\"../SetupAccount/images/alarm.gif\" />");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.TextBox @__BuildControlTxtBoxCode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtBoxCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TxtBoxCode";
            @__ctrl.MaxLength = 6;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchang", "SetValidator(\'CustomValidatorAccountNum\',false);");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeypress", "event.returnValue=isDigit()");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onpaste", "return !clipboardData.getData(\'text\').match(/\\D/)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ondragenter", "return false");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-bottom: 0px; ime-mode: disabled;");
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControlLabelAccountName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelAccountName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LabelAccountName";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1208"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlCustomValidatorAccountName() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.CustomValidatorAccountName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CustomValidatorAccountName";
            @__ctrl.ControlToValidate = "TxtBoxCode";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "Group1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderCustomValidatorAccountName));
            return @__ctrl;
        }
        
        private void @__RenderCustomValidatorAccountName(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("<img \r\n                                        alt=\"");
            __w.Write(Resources.Common.CommonCodeIsNull);
            __w.Write("\" title=\"");
            __w.Write(Resources.Common.CommonCodeIsNull);
            __w.Write("\" \r\n                                        src=\"../SetupAccount/images/alarm.gif\" />");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.TextBox @__BuildControlTxtBoxName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtBoxName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TxtBoxName";
            @__ctrl.MaxLength = 50;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-bottom: 0px");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeypress", "return event.keyCode != 39");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "CheckAccountName();");
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.RadioButton @__BuildControlrdoCoverAccount() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.rdoCoverAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rdoCoverAccount";
            @__ctrl.AutoPostBack = false;
            @__ctrl.GroupName = "Restore";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CheckedChange()");
            @__ctrl.TabIndex = ((short)(1));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.RefComboBox @__BuildControlddlAccount() {
            Ufida.T.EAP.WebControls.RefComboBox @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.RefComboBox();
            this.ddlAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlAccount";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(385D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.DropDownPanelID = "DropDownComboList1";
            @__ctrl.EnumName = "ddlAccount";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Panel @__BuildControlPanelRestoreNew() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.PanelRestoreNew = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "PanelRestoreNew";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(118D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.WebControls.RadioButton @__ctrl1 = this.@__BuildControlRButtNew();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControlLabelAccountCode();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.CustomValidator @__ctrl3 = this.@__BuildControlCustomValidatorAccountNum();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.TextBox @__ctrl4 = this.@__BuildControlTxtBoxCode();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.Label @__ctrl5 = this.@__BuildControlLabelAccountName();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.CustomValidator @__ctrl6 = this.@__BuildControlCustomValidatorAccountName();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.TextBox @__ctrl7 = this.@__BuildControlTxtBoxName();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.RadioButton @__ctrl8 = this.@__BuildControlrdoCoverAccount();
            @__parser.AddParsedSubObject(@__ctrl8);
            Ufida.T.EAP.WebControls.RefComboBox @__ctrl9 = this.@__BuildControlddlAccount();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderPanelRestoreNew));
            return @__ctrl;
        }
        
        private void @__RenderPanelRestoreNew(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                    <fieldset>\r\n                        <!--*changed by jdoe-->\r" +
                    "\n                        <legend>");
            __w.Write(Resources.Account.Account1460);
            __w.Write("</legend>\r\n                        <table border=\"0\" cellpadding=\"1\" cellspacing=\"2" +
                    "\">\r\n                            <tr style=\"height: 20px; line-height: 20px;\">\r\n  " +
                    "                              <td class=\"style4\">\r\n                            " +
                    "        ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n                                    <label for=\"RButtNew\">");
            __w.Write(Resources.Account.Account1461);
            __w.Write(" </label>\r\n                                </td>\r\n                                <td" +
                    " class=\"style2\">&nbsp;\r\n                                    ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td>\r\n  " +
                    "                                  ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td>\r\n  " +
                    "                                  ");
            parameterContainer.Controls[3].RenderControl(__w);
            this.WriteUTF8ResourceString(__w, 540, 310, true);
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td>\r\n  " +
                    "                                  ");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td>\r\n  " +
                    "                                  ");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                            </tr>\r\n       " +
                    "                     <tr>\r\n                                <td class=\"style4" +
                    "\">\r\n                                    ");
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("\r\n                                    <label for=\"rdoCoverAccount\">");
            __w.Write(Resources.Account.Account1462);
            __w.Write(" </label>\r\n                                </td>\r\n                                <td" +
                    " colspan=\"3\" align=\"left\">\r\n                                    ");
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                            </tr>\r\n      " +
                    "                  </table>\r\n                    </fieldset>\r\n                " +
                    "");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradioBackupRecord() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radioBackupRecord = @__ctrl;
            @__ctrl.ID = "radioBackupRecord";
            @__ctrl.Name = "r1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            @__ctrl.Checked = true;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CheckFunction()");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradioLocalFile() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radioLocalFile = @__ctrl;
            @__ctrl.ID = "radioLocalFile";
            @__ctrl.Name = "r1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CheckFunction();");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradioDBServerFile() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radioDBServerFile = @__ctrl;
            @__ctrl.ID = "radioDBServerFile";
            @__ctrl.Name = "r1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CheckFunction();");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlradioDBServerFileLabel() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.radioDBServerFileLabel = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "radioDBServerFile");
            @__ctrl.ID = "radioDBServerFileLabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderradioDBServerFileLabel));
            return @__ctrl;
        }
        
        private void @__RenderradioDBServerFileLabel(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(Resources.Account.Account1479);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputRadioButton @__BuildControlradioOss() {
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputRadioButton();
            this.radioOss = @__ctrl;
            @__ctrl.ID = "radioOss";
            @__ctrl.Name = "r1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "radio");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CheckFunction();");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlradioOssLabel() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.radioOssLabel = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "radioOss");
            @__ctrl.ID = "radioOssLabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderradioOssLabel));
            return @__ctrl;
        }
        
        private void @__RenderradioOssLabel(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(Resources.Account.Account1490);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControlLabel3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label3";
            @__ctrl.CssClass = "Label_Default";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1410"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.FileUpload @__BuildControllocalFileUpload() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            this.localFileUpload = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "background-color:#FFFFFF");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("AllowedFileExtensions", ".zip");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ControlObjectsVisibility", "None");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Language", "zh-cn");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MaxFileSize", "104857600");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ReadOnlyFileInputs", "True");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClientFileSelected", "CheckFileType");
            @__ctrl.ID = "localFileUpload";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MaxFileInputsCount", "1");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlCustomValidator1() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.CustomValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CustomValidator1";
            @__ctrl.ErrorMessage = "*";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllocalFileUploadDiv() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.localFileUploadDiv = @__ctrl;
            @__ctrl.ID = "localFileUploadDiv";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none; white-space: nowrap; width: 400px;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControlLabel3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    &nbsp;&nbsp;\r\n                    <div style=\"white" +
                        "-space: nowrap; width: 400px;\">\r\n                        <nobr>\r\n                  " +
                        "      "));
            System.Web.UI.WebControls.FileUpload @__ctrl2 = this.@__BuildControllocalFileUpload();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </nobr>\r\n                    </div>\r\n        " +
                        "            "));
            System.Web.UI.WebControls.CustomValidator @__ctrl3 = this.@__BuildControlCustomValidator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <br />\r\n\r\n                    \r\n                "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control8() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "rowidNum";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(55D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "rowidNum";
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1411"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control9() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "backDate";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(138D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "backDate";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1412"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control10() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "cAcc_Name";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(235D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "cAcc_Name";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1413"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control11() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "BackName";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(270D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "BackName";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1414"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control12() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "BackPath";
            @__ctrl.FieldName = "BackPath";
            @__ctrl.HeaderText = "BackPath";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control13() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "Remark";
            @__ctrl.FieldName = "Remark";
            @__ctrl.HeaderText = "Remark";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control14() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "cloudbakid";
            @__ctrl.FieldName = "cloudbakid";
            @__ctrl.HeaderText = "cloudbakid";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control15() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "filesize";
            @__ctrl.FieldName = "filesize";
            @__ctrl.HeaderText = "文件大小";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.LinkColumn @__BuildControl__control16() {
            Ufida.T.EAP.WebControls.Grid.LinkColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.LinkColumn();
            @__ctrl.ColumnName = "ImageButton";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(60D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "ImageButton";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private void @__BuildControl__control7(Smart.Web.UI.WebControls.SmartGridColumnCollection @__ctrl) {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl2 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl2);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl3 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl3);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl4 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl4);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl5 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl5);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl6 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl6);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl7 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl7);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl8 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl8);
            Ufida.T.EAP.WebControls.Grid.LinkColumn @__ctrl9 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl9);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.MelverelGrid @__BuildControlRestorePlanGrid() {
            Ufida.T.EAP.WebControls.Grid.MelverelGrid @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.MelverelGrid();
            this.RestorePlanGrid = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RestorePlanGrid";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(320D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ReadOnly = false;
            @__ctrl.EnableViewState = true;
            @__ctrl.AllowDelete = true;
            this.@__BuildControl__control7(@__ctrl.Columns);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlbackupRecordDiv() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.backupRecordDiv = @__ctrl;
            @__ctrl.ID = "backupRecordDiv";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: block");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            Ufida.T.EAP.WebControls.Grid.MelverelGrid @__ctrl1 = this.@__BuildControlRestorePlanGrid();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.CssClass = "Label_Default";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1410"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.TextBox @__BuildControldbServerRestorePath() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.dbServerRestorePath = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "textbox_normal";
            @__ctrl.ID = "dbServerRestorePath";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(570D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(60D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Button @__BuildControlselectDBServerPath() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.selectDBServerPath = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn_normal";
            @__ctrl.ID = "selectDBServerPath";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(90D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Text = "选择文件";
            @__ctrl.OnClientClick = "return selectDBServerPathClick();";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldbServerFileUploadDiv() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.dbServerFileUploadDiv = @__ctrl;
            @__ctrl.ID = "dbServerFileUploadDiv";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none; white-space: nowrap; width: 400px;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    &nbsp;&nbsp;\r\n                    <div style=\"white" +
                        "-space: nowrap; width: 400px;\">\r\n                        <table>\r\n             " +
                        "               <tr>\r\n                                <td>\r\n                " +
                        "                    "));
            System.Web.UI.WebControls.TextBox @__ctrl2 = this.@__BuildControldbServerRestorePath();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td vali" +
                        "gn=\"bottom\">\r\n                                    "));
            System.Web.UI.WebControls.Button @__ctrl3 = this.@__BuildControlselectDBServerPath();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n       " +
                        "                 </table>\r\n                    </div>\r\n\r\n                "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control18() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "rowidNum";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(55D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "rowidNum";
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1411"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control19() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "backDate";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(138D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "backDate";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1412"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control20() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "cAcc_Name";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(235D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "cAcc_Name";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1413"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control21() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "BackName";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(270D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "BackName";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1414"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control22() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "BackPath";
            @__ctrl.FieldName = "BackPath";
            @__ctrl.HeaderText = "BackPath";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control23() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "Remark";
            @__ctrl.FieldName = "Remark";
            @__ctrl.HeaderText = "Remark";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control24() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "cloudbakid";
            @__ctrl.FieldName = "cloudbakid";
            @__ctrl.HeaderText = "cloudbakid";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__BuildControl__control25() {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            @__ctrl.ColumnName = "filesize";
            @__ctrl.FieldName = "filesize";
            @__ctrl.HeaderText = "文件大小";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.LinkColumn @__BuildControl__control26() {
            Ufida.T.EAP.WebControls.Grid.LinkColumn @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.LinkColumn();
            @__ctrl.ColumnName = "ImageButton";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(60D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.FieldName = "ImageButton";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private void @__BuildControl__control17(Smart.Web.UI.WebControls.SmartGridColumnCollection @__ctrl) {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl1 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl1);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl2 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl2);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl3 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl3);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl4 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl4);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl5 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl5);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl6 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl6);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl7 = this.@__BuildControl__control24();
            @__ctrl.Add(@__ctrl7);
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn @__ctrl8 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl8);
            Ufida.T.EAP.WebControls.Grid.LinkColumn @__ctrl9 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl9);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.Grid.MelverelGrid @__BuildControlossGrid() {
            Ufida.T.EAP.WebControls.Grid.MelverelGrid @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.MelverelGrid();
            this.ossGrid = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ossGrid";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(320D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ReadOnly = false;
            @__ctrl.EnableViewState = true;
            @__ctrl.AllowDelete = true;
            this.@__BuildControl__control17(@__ctrl.Columns);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlossDiv() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.ossDiv = @__ctrl;
            @__ctrl.ID = "ossDiv";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            Ufida.T.EAP.WebControls.Grid.MelverelGrid @__ctrl1 = this.@__BuildControlossGrid();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControluploadFilePathHidden() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.uploadFilePathHidden = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "uploadFilePathHidden";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Panel @__BuildControlPanel1() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Panel1";
            System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlPanelRestoreNew();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl2 = this.@__BuildControlradioBackupRecord();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl3 = this.@__BuildControlradioLocalFile();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl4 = this.@__BuildControlradioDBServerFile();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5 = this.@__BuildControlradioDBServerFileLabel();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl6 = this.@__BuildControlradioOss();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7 = this.@__BuildControlradioOssLabel();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8 = this.@__BuildControllocalFileUploadDiv();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9 = this.@__BuildControlbackupRecordDiv();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10 = this.@__BuildControldbServerFileUploadDiv();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11 = this.@__BuildControlossDiv();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl12 = this.@__BuildControluploadFilePathHidden();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderPanel1));
            return @__ctrl;
        }
        
        private void @__RenderPanel1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n                <fieldset>\r\n                    <!--*changed by jdoe-->\r\n      " +
                    "              <legend>");
            __w.Write(Resources.Account.Account1407);
            __w.Write(" </legend>\r\n                    ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n                    <label for=\"radioBackupRecord\">");
            __w.Write(Resources.Account.Account1408);
            __w.Write("</label>\r\n                    ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                    <label for=\"radioLocalFile\">");
            __w.Write(Resources.Account.Account1409);
            __w.Write("</label>\r\n                    ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n                </fieldset>\r\n                <br />\r\n                ");
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("\r\n                ");
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n                ");
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("\r\n                ");
            parameterContainer.Controls[10].RenderControl(__w);
            __w.Write("\r\n                ");
            parameterContainer.Controls[11].RenderControl(__w);
            __w.Write("\r\n            ");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControlLabel6() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label6";
            @__ctrl.Enabled = false;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12D, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Visible = false;
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1416"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlhiddenType() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hiddenType = @__ctrl;
            @__ctrl.ID = "hiddenType";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.Name = "hiddenType";
            @__ctrl.Value = "whar";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.HiddenField @__BuildControltxtValue() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.txtValue = @__ctrl;
            @__ctrl.ID = "txtValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControlLabel4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label4";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnLoding() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnLoding = @__ctrl;
            @__ctrl.ID = "btnLoding";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal big");
            @__ctrl.Value = "Loding";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "LoadingClick();");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnRestore() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnRestore = @__ctrl;
            @__ctrl.ID = "btnRestore";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal big");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("accesskey", "o");
            @__ctrl.Name = "button";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "btnRestoreClick()");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", System.Convert.ToString(GetGlobalResourceObject("Common", "CommonOK_Tip"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.Value = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonOK"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnCancel() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnCancel = @__ctrl;
            @__ctrl.ID = "btnCancel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal big");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("accesskey", "c");
            @__ctrl.Name = "btnCancel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CloseWin(false)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", System.Convert.ToString(GetGlobalResourceObject("Common", "CommonCancel_Tip"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.Value = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonCancel"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAdd() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAdd = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAdd";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal");
            @__ctrl.Text = "Button";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlHiddenFileName() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.HiddenFileName = @__ctrl;
            @__ctrl.ID = "HiddenFileName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private Ufida.T.EAP.WebControls.DropDownComboList @__BuildControlDropDownComboList1() {
            Ufida.T.EAP.WebControls.DropDownComboList @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.DropDownComboList();
            this.DropDownComboList1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownComboList1";
            @__ctrl.ShowAddButton = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("margin", "0");
            @__ctrl.ID = "form1";
            System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlPanel1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControlLabel6();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl3 = this.@__BuildControlhiddenType();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.HiddenField @__ctrl4 = this.@__BuildControltxtValue();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.Label @__ctrl5 = this.@__BuildControlLabel4();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl6 = this.@__BuildControlbtnLoding();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl7 = this.@__BuildControlbtnRestore();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl8 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControlbtnAdd();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl10 = this.@__BuildControlHiddenFileName();
            @__parser.AddParsedSubObject(@__ctrl10);
            Ufida.T.EAP.WebControls.DropDownComboList @__ctrl11 = this.@__BuildControlDropDownComboList1();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderform1));
            return @__ctrl;
        }
        
        private void @__Renderform1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n        <div style=\"position: absolute; right: 5px; top: 5px; z-index: 9999" +
                    "9\">\r\n            <a hidefocus=\"hidefocus\" class=\"t-help-div\"  href=\"");
            __w.Write(helpLink);
            __w.Write("\"\r\n                target=\"_blank\" style=\"cursor: pointer;\">\r\n             " +
                    "   <img border=\"0\" src=\"../../App_Themes/");
            __w.Write(((System.Web.UI.Page)this).Theme);
            this.WriteUTF8ResourceString(__w, 850, 540, true);
            parameterContainer.Controls[0].RenderControl(__w);
            this.WriteUTF8ResourceString(__w, 1390, 432, true);
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n                            </div>\r\n                            ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                            ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n                            ");
            parameterContainer.Controls[4].RenderControl(__w);
            this.WriteUTF8ResourceString(__w, 1822, 296, true);
            __w.Write(Resources.Account.Account1418);
            __w.Write("\r\n                        </div>\r\n                        \r\n                    " +
                    "</td>\r\n                    <td width=\"60\">\r\n                        ");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("</td>\r\n                    <td width=\"8\">&nbsp;</td>\r\n                    <td wi" +
                    "dth=\"60\">\r\n                        ");
            parameterContainer.Controls[7].RenderControl(__w);
            this.WriteUTF8ResourceString(__w, 2118, 1541, true);
            __w.Write(Resources.Account.Account1417);
            this.WriteUTF8ResourceString(__w, 3659, 273, true);
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n        </div>\r\n        ");
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[10].RenderControl(__w);
            __w.Write("\r\n    ");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        private void @__BuildControlTree(ASP.sm_backuprestore_restorechoose_aspx @__ctrl) {
            #pragma warning disable 0618
            @__ctrl.EnableEventValidation = false;
            #pragma warning restore 0618
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n<html>\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3932, 323, true));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   <script type=\'text/javascript\' src=\'../../js/statistics/statistics.js\'></s" +
                        "cript>\r\n</body>\r\n<script type=\"text/javascript\" language=\"javascript\" src=" +
                        "\"../Privilege/js/PrivilegeHelper.js\"></script>\r\n\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "Ufida";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.sm_backuprestore_restorechoose_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.sm_backuprestore_restorechoose_aspx.@__fileDependencies);
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        public override int GetTypeHashCode() {
            return 2051302203;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "16.0.0.0")]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
