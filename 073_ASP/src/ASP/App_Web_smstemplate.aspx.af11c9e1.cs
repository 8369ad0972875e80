/*
 * Builds an ASP.NET Web Forms page with a list box of data items, a '>' button, a multi-line text
 * box checked by two validators, a hidden group of detail-count controls, and OK and Cancel
 * buttons. FrameworkInitialize points the page at a shared string resource, then
 * __BuildControlTree assembles the head, form1 and a trailing label. Each control has its own
 * builder method, which stores the control in an inherited field and adds it to its parent in
 * markup order. Output goes through __Render__control1, which writes fixed HTML and inline script
 * around the three top-level controls, picking each one by index. Static fields load the string
 * resource and the file dependencies on the first construction, and every later instance reuses
 * them. Warning 1591, about missing XML doc comments, is silenced here and restored at the end.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    
    
    /// <summary>
    /// Inherits from the code-behind page, so the fields it fills (lstDataItem, txtVoucher, btnOK
    /// and the rest) and btnOK_Click come from the base class; IHttpHandler lets the runtime hand
    /// it requests through ProcessRequest.
    /// </summary>
    public class sm_messagecenter_smstemplate_smstemplate_aspx : Ufida.T.SM.MessageCenter.UI.SMSTemplate, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true by the first constructor that runs; it guards the one-time load of
        /// __stringResource and __fileDependencies, which all later instances share.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the page's string resource; every offset passed to
        /// CreateResourceBasedLiteralControl and WriteUTF8ResourceString points into it once
        /// FrameworkInitialize has set the pointer.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped list of the markup and code-behind paths; FrameworkInitialize adds it to each
        /// instance, which ties the page to those two files.
        /// </summary>
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sm_messagecenter_smstemplate_smstemplate_aspx() {
            string[] dependencies;
            // Set on every instance because it is instance state; it places the page in
            // ~/SM/MessageCenter/SMSTemplate/, the folder against which the browser resolves every
            // relative URL below.
            this.AppRelativeVirtualPath = "~/SM/MessageCenter/SMSTemplate/SMSTemplate.aspx";
            // Only the first instance reads the resource and builds the dependency array; later
            // constructions skip this block, so the statics are not reloaded while the type stays
            // loaded.
            if ((global::ASP.sm_messagecenter_smstemplate_smstemplate_aspx.__initialized == false)) {
                global::ASP.sm_messagecenter_smstemplate_smstemplate_aspx.__stringResource = this.ReadStringResource();
                // Two entries: the markup file first, then its code-behind.
                dependencies = new string[2];
                dependencies[0] = "~/SM/MessageCenter/SMSTemplate/SMSTemplate.aspx";
                dependencies[1] = "~/SM/MessageCenter/SMSTemplate/SMSTemplate.aspx.cs";
                global::ASP.sm_messagecenter_smstemplate_smstemplate_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.sm_messagecenter_smstemplate_smstemplate_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Builds the charset=utf-8 meta tag; it becomes the first child of the head, ahead of all
        /// other head content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Pragma");
            
            @__ctrl.Content = "no-cache";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link. The href is relative to the page's folder, so the browser
        /// loads ~/SM/MessageCenter/css/MessageCenter.css for this page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            @__ctrl.Href = "../css/MessageCenter.css";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the head in output order: the charset meta, a literal holding a base
        /// target=_self element, the no-cache meta, the stylesheet link, and then a resource chunk
        /// of length 309 at offset 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            
            // The constructor argument is the tag name, so this control renders as a head element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead(@"head");
            
            System.Web.UI.HtmlControls.HtmlMeta @__t1 = this.@__BuildControl__control3();
            // Children go in through AddParsedSubObject, the same path parsed markup takes, so the
            // order of these calls is the order of the output.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__t1);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n \r\n    <base target=\"_self\" />\r\n    "));
            
            System.Web.UI.HtmlControls.HtmlMeta @__t2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__t2);
            
            System.Web.UI.HtmlControls.HtmlLink @__t3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__t3);
            
            // The resource chunks used in this class lie end to end: 0+309=309, 309+499=808,
            // 808+285=1093 and 1093+439=1532, and the render method continues at 1532, 2517 and
            // 7192. The shared resource is therefore read as one continuous run.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 309, true));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the list box; its clicks and double clicks call the browser functions
        /// lstDataItem_OnClick and lstDataItem_OndblClick, and no server event is wired to it here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListBox @__BuildControllstDataItem() {
            System.Web.UI.WebControls.ListBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.ListBox();
            this.lstDataItem = @__ctrl;
            
            // Applies the page's StyleSheetTheme skin, if there is one, before the properties
            // below are set, so the values set here win over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lstDataItem";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "lstDataItem_OnClick();");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ondblclick", "lstDataItem_OndblClick();");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the '&gt;' button as a plain input of type button with no ServerClick handler
        /// attached, so a click runs SelectDateItems(1) in the browser and does not post back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlimgVoucher() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.imgVoucher = @__ctrl;
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            
            @__ctrl.ID = "imgVoucher";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "SelectDateItems(1);");
            
            @__ctrl.Value = ">";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal");
            return @__ctrl;
        }
        
        /// <summary>
        /// Visible is false, so this literal writes nothing to the response, but its resource text
        /// is still looked up on every build.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral24() {
            System.Web.UI.WebControls.Literal @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal24 = @__ctrl;
            
            @__ctrl.ID = "Literal24";
            
            @__ctrl.Visible = false;
            
            // GetGlobalResourceObject looks the key up in the SM global resources for the current
            // UI culture; if it returns null, Convert.ToString gives an empty string instead of
            // throwing.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_VoucherInfo"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 225 by 270 pixel multi-line box. Both validators below refer to it by the ID
        /// "txtVoucher", so changing this ID also means changing their ControlToValidate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtVoucher() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtVoucher = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "txtVoucher";
            
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(225, System.Web.UI.WebControls.UnitType.Pixel);
            
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(270, System.Web.UI.WebControls.UnitType.Pixel);
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "on_txtVoucherChange()");
            
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateTxtvoucherMaxLen"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Alarm icon placed inside RequiredFieldValidator2; ../../img/alarm.gif resolves from the
        /// page folder to ~/SM/img/alarm.gif, and the icon's title uses the same resource key as
        /// the validator's ErrorMessage.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlImg3() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.Img3 = @__ctrl;
            
            @__ctrl.ID = "Img3";
            
            @__ctrl.Src = "../../img/alarm.gif";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MC_SMSTemplateIsNotNull"), System.Globalization.CultureInfo.CurrentCulture));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check on txtVoucher. Dynamic display reserves no space on the
        /// page until the check fails. The alarm image, added as a child control, is rendered as
        /// the validator's inline content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator2 = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "RequiredFieldValidator2";
            
            @__ctrl.ControlToValidate = "txtVoucher";
            
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            System.Web.UI.HtmlControls.HtmlImage @__t1 = this.@__BuildControlImg3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__t1);
            
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MC_SMSTemplateIsNotNull"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Alarm icon for lengthvalid, with the length-error text as its title.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlImg1() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.Img1 = @__ctrl;
            
            @__ctrl.ID = "Img1";
            
            @__ctrl.Src = "../../img/alarm.gif";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateLengthIsError"), System.Globalization.CultureInfo.CurrentCulture));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a custom check on txtVoucher that runs the browser function validChars, and no
        /// ServerValidate handler is attached here. ValidateEmptyText keeps its default, so a
        /// CustomValidator skips empty input and only RequiredFieldValidator2 reports an empty box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControllengthvalid() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.lengthvalid = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lengthvalid";
            
            @__ctrl.ClientValidationFunction = "validChars";
            
            @__ctrl.ControlToValidate = "txtVoucher";
            
            // With an empty ErrorMessage, the only visible sign of a failed check is the child
            // alarm image and its title.
            @__ctrl.ErrorMessage = "";
            
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            System.Web.UI.HtmlControls.HtmlImage @__t1 = this.@__BuildControlImg1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__t1);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// This label and the detail-count controls after it carry display:none in their style.
        /// Unlike Literal24, they are written into the HTML and only hidden by CSS. The 4px left
        /// margin takes effect once the label is shown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDetailSend() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDetailSend = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lblDetailSend";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;margin-left: 4px;");
            
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateDetailSend"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden checkbox whose clicks run chkIsAllClick() in the browser; its tooltip uses the
        /// same resource key as the text of lblDetailAll.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkIsAll() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkIsAll = @__ctrl;
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            @__ctrl.ID = "chkIsAll";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "chkIsAllClick()");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("title", System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateDetailSendAll"), System.Globalization.CultureInfo.CurrentCulture));
            
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDetailAll() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDetailAll = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lblDetailAll";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateDetailSendAll"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDetailSendPre() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDetailSendPre = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lblDetailSendPre";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateDetailSendPre"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden count box that starts at "1". MaxLength 3 limits typed input to three characters,
        /// so 999 fits but 1000 cannot be typed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtDetailCount() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtDetailCount = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "txtDetailCount";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            
            @__ctrl.MaxLength = 3;
            
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(25, System.Web.UI.WebControls.UnitType.Pixel);
            
            @__ctrl.Text = "1";
            
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDetailSendUnit() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDetailSendUnit = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lblDetailSendUnit";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateDetailSendUnit"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// The only control in this class with a server event wired. Because OnClientClick returns
        /// the result of OnSaving(), a false result stops the submit and btnOK_Click does not run,
        /// while true lets the form post back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "btnOK";
            
            @__ctrl.OnClientClick = " return OnSaving();";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal big");
            
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("SM", "MC_CommonOK"), System.Globalization.CultureInfo.CurrentCulture);
            
            // btnOK_Click is defined in the base page, and this line connects it to the button.
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel stays on the client: no server handler is attached, and its click calls
        /// frameElement.modalDialog.modal('hide'). That call expects the page to run inside a frame
        /// element that has a modalDialog member.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnCancel() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnCancel = @__ctrl;
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            
            @__ctrl.ID = "btnCancel";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "frameElement.modalDialog.modal('hide');");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn_normal big");
            
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("SM", "MC_CommonCancel"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden tip label, placed after the resource chunk at offset 1093 (length 439), at the
        /// end of the form's content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDetailNumTip() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDetailNumTip = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lblDetailNumTip";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("SM", "SM_MessageCenter_SMSTemplateOnlineTip"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Lays out the form body in output order. First come the list box, the '&gt;' button, the
        /// hidden Literal24, the text box and its two validators, then a chunk at 309 (length 499).
        /// Next is the hidden detail group of three labels, a checkbox and the count box, then a
        /// chunk at 808 (length 285). OK, Cancel, a chunk at 1093 (length 439) and the tip label
        /// close it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            
            @__ctrl.ID = "form1";
            
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            // This literal opens the outer div, the table and the first cell; the matching closing
            // tags come in the last literal of this method.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <table style=\"margin-top: 10px;\">\r\n                <tr>\r\n                " +
                        "    <td rowspan=\"2\"  style=\"width:250px; float:left\">\r\n                        "));
            
            System.Web.UI.WebControls.ListBox @__t1 = this.@__BuildControllstDataItem();
            
            @__parser.AddParsedSubObject(@__t1);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td rowspan=\"2\">\r\n                        "));
            
            System.Web.UI.HtmlControls.HtmlInputButton @__t2 = this.@__BuildControlimgVoucher();
            
            @__parser.AddParsedSubObject(@__t2);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                       \r\n                    </td>\r\n          " +
                        "          <td rowspan=\"2\" style=\"width:250px; float:left\">\r\n                      " +
                        "  <label>\r\n                            "));
            
            System.Web.UI.WebControls.Literal @__t3 = this.@__BuildControlLiteral24();
            
            @__parser.AddParsedSubObject(@__t3);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </label>\r\n                        "));
            
            System.Web.UI.WebControls.TextBox @__t4 = this.@__BuildControltxtVoucher();
            
            @__parser.AddParsedSubObject(@__t4);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.RequiredFieldValidator @__t5 = this.@__BuildControlRequiredFieldValidator2();
            
            @__parser.AddParsedSubObject(@__t5);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.CustomValidator @__t6 = this.@__BuildControllengthvalid();
            @__parser.AddParsedSubObject(@__t6);
            
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(309, 499, true));
            
            System.Web.UI.WebControls.Label @__t7 = this.@__BuildControllblDetailSend();
            @__parser.AddParsedSubObject(@__t7);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__t8 = this.@__BuildControlchkIsAll();
            @__parser.AddParsedSubObject(@__t8);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                        "));
            
            System.Web.UI.WebControls.Label @__t9 = this.@__BuildControllblDetailAll();
            @__parser.AddParsedSubObject(@__t9);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        &nbsp;&nbsp;&nbsp;&nbsp;\r\n                        "));
            
            System.Web.UI.WebControls.Label @__t10 = this.@__BuildControllblDetailSendPre();
            @__parser.AddParsedSubObject(@__t10);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                                          \r\n                        "));
            
            System.Web.UI.WebControls.TextBox @__t11 = this.@__BuildControltxtDetailCount();
            @__parser.AddParsedSubObject(@__t11);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("   \r\n                        "));
            
            System.Web.UI.WebControls.Label @__t12 = this.@__BuildControllblDetailSendUnit();
            @__parser.AddParsedSubObject(@__t12);
            
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(808, 285, true));
            
            System.Web.UI.WebControls.Button @__t13 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__t13);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            System.Web.UI.HtmlControls.HtmlInputButton @__t14 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__t14);
            
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1093, 439, true));
            
            System.Web.UI.WebControls.Label @__t15 = this.@__BuildControllblDetailNumTip();
            @__parser.AddParsedSubObject(@__t15);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </div>\r\n                      \r\n                    </td>\r\n                </" +
                        "tr>\r\n            </table>\r\n        </div>\r\n    "));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain label with no text set here; it becomes the third top-level child, outside form1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblShow() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblShow = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            
            @__ctrl.ID = "lblShow";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Gives the page three top-level children, the head, form1 and lblShow, then installs
        /// __Render__control1, which reaches them as Controls[0], [1] and [2]. Adding or reordering
        /// children here shifts those indexes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.sm_messagecenter_smstemplate_smstemplate_aspx @__ctrl) {
            
            // Turns off event validation for this page, so postback events are not checked against
            // the controls that were rendered.
            @__ctrl.EnableEventValidation = false;
            
            // Runs before any control is built, so every resource lookup in the builders uses the
            // culture set here.
            this.InitializeCulture();
            
            System.Web.UI.HtmlControls.HtmlHead @__t1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__t1);
            
            System.Web.UI.HtmlControls.HtmlForm @__t2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__t2);
            
            System.Web.UI.WebControls.Label @__t3 = this.@__BuildControllblShow();
            
            @__parser.AddParsedSubObject(@__t3);
            
            // Once a render delegate is set, the page no longer writes its children one after
            // another; __Render__control1 decides where each one goes.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the doctype and the html and body shell itself, placing the head and the form by
        /// index. An inline script follows, defining JavaScript string variables from SM resources
        /// and then copying three resource chunks with MC_SelectDataItem written between them.
        /// lblShow and the statistics script tag close the body.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\r\n<!DOCTYPE html>\r\n<html>\r\n");
            
            parameterContainer.Controls[0].RenderControl(__w);
            
            __w.Write("\r\n<body onkeydown=\"on_keydown()\" style=\"overflow:hidden;\" class=\"body_normal\">   \r\n    ");
            
            parameterContainer.Controls[1].RenderControl(__w);
            
            __w.Write("\r\n        <script type=\"text/javascript\">\r\n            //提示\r\n            var ClientTip_Co" +
                    "mmon_Information = \'");
            
            // These strongly typed Resources.SM properties are read at render time on each
            // request, and each value lands between the quotes of the variable named just before
            // it.
            __w.Write(Resources.SM.MC_Common_Information);
            
            __w.Write("\';\r\n            var SMSTemplateIsNull = \'");
            
            __w.Write(Resources.SM.SM_MessageCenter_SMSTemplateIsNull);
            
            __w.Write("\';\r\n            var TipsTemplate = \'");
            
            __w.Write(Resources.SM.MC_Text_Tips);
            
            __w.Write("\';\r\n            var DetailCountRange = \'");
            
            __w.Write(Resources.SM.SM_MessageCenter_SMSTemplateDetailCountRange);
            
            __w.Write("\';\r\n            var SM_MessageCenter_SMSTemplateLengthIsError = \'");
            
            __w.Write(Resources.SM.SM_MessageCenter_SMSTemplateLengthIsError);
            
            // Copies a byte range of the shared resource unchanged: offset 1532 plus length 985
            // ends at 2517, where the next call starts, and 2517+4675=7192 where the last one
            // starts.
            this.WriteUTF8ResourceString(__w, 1532, 985, false);
            
            // The same resource value is written twice, once after each of the first two chunks.
            __w.Write(Resources.SM.MC_SelectDataItem);
            
            this.WriteUTF8ResourceString(__w, 2517, 4675, false);
            
            __w.Write(Resources.SM.MC_SelectDataItem);
            
            this.WriteUTF8ResourceString(__w, 7192, 8039, false);
            
            // Controls[2] is lblShow, so it renders after the inline script and outside the form.
            parameterContainer.Controls[2].RenderControl(__w);
            
            // The script path goes up three levels from the page folder, which reaches
            // ~/js/statistics/statistics.js when the application sits at the site root.
            __w.Write("\r\n   <script type=\'text/javascript\' src=\'../../../js/statistics/statistics.js\'></scr" +
                    "ipt>\r\n</body>\r\n</html>\r\n");
        }
        
        /// <summary>
        /// Sets the page up in a fixed order: base setup, then SetStringResourcePointer, then the
        /// control tree, then the file dependencies. The resource-based literals in the tree read
        /// from the pointer set just before them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            
            this.SetStringResourcePointer(global::ASP.sm_messagecenter_smstemplate_smstemplate_aspx.__stringResource, 0);
            
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.sm_messagecenter_smstemplate_smstemplate_aspx.__fileDependencies);
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        /// <summary>
        /// Returns a fixed constant that is not computed from any field, so every instance and
        /// request gets the same value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -658589683;
        }
        
        /// <summary>
        /// Passes the request straight to the base page, which runs the page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace Ufida.T.SM.MessageCenter.UI {
    
    
    /// <summary>
    /// Holds a pair of public strings and no behavior; both fields are null until assigned.
    /// </summary>
    public class VoucherItemKeyVlaue {
        
        public string ItemKey;
        
        public string ItemValue;
    }
}
namespace __ASP {

        /// <summary>
        /// Holds one private creation method for the page, and its private constructor stops code
        /// outside the class from creating instances of the factory.
        /// </summary>
        internal class FastObjectFactory_app_web_smstemplate_aspx_af11c9e1 {
            private FastObjectFactory_app_web_smstemplate_aspx_af11c9e1() {
            }
            /// <summary>
            /// Returns a new page object on each call; the first such construction also triggers
            /// the one-time static load in the page constructor.
            /// </summary>
            private static object Create_ASP_sm_messagecenter_smstemplate_smstemplate_aspx() {
                return new ASP.sm_messagecenter_smstemplate_smstemplate_aspx();
            }
        }
}
namespace Ufida.T.SM.MessageCenter.UI {

    /// <summary>
    /// Value type with two public int fields, both zero in a default instance; assigning it copies
    /// both fields.
    /// </summary>
    public struct LR
    {
     public int L;
     public int R;
    }
}

#pragma warning restore 1591
