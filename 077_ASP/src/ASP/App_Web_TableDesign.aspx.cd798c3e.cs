/*
 * Builds and renders the table-settings page at ~/CommonPage/CardDesigner/TableDesign.aspx on top
 * of the CommonPage_CardDesigner_TableDesign base class. The first constructor call caches the
 * page's string resource and four file dependencies in static fields. FrameworkInitialize then
 * points the page at that resource, builds the control tree and registers the dependencies. The
 * tree is a head with meta tags and script includes, plus a form holding a grid, a move-button
 * placeholder, three buttons, a hidden field and a style-sheet user control. Two render delegates
 * write the static markup around those controls, copying long slices from the string resource by
 * offset and length, and a small factory class at the end creates page instances.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.XPath;
    
    
    /// <summary>
    /// Page handler whose inherited fields (Head1, MelverelGrid1, btnSave and the rest) are filled
    /// in by the builder methods below, so base-class code can use them once FrameworkInitialize
    /// has run.
    /// </summary>
    public class commonpage_carddesigner_tabledesign_aspx : global::CommonPage_CardDesigner_TableDesign, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has filled the two fields below; later instances skip that
        /// work and reuse the static values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Page-wide string resource read by ReadStringResource; FrameworkInitialize hands it to
        /// SetStringResourcePointer so the WriteUTF8ResourceString calls can copy slices from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths, built once and added again for each request
        /// in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every instance, but reads the resource and dependencies
        /// only while __initialized is false. The flag is set last, after both static fields hold
        /// their values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public commonpage_carddesigner_tabledesign_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/CommonPage/CardDesigner/TableDesign.aspx";
            if ((global::ASP.commonpage_carddesigner_tabledesign_aspx.@__initialized == false)) {
                global::ASP.commonpage_carddesigner_tabledesign_aspx.@__stringResource = this.ReadStringResource();
                // The list covers the page markup, its code-behind, the RefStyleSheet user control
                // placed in the form, and that control's code-behind.
                dependencies = new string[4];
                dependencies[0] = "~/CommonPage/CardDesigner/TableDesign.aspx";
                dependencies[1] = "~/CommonPage/CardDesigner/TableDesign.aspx.cs";
                dependencies[2] = "~/CommonPage/RefStyleSheet.ascx";
                dependencies[3] = "~/CommonPage/RefStyleSheet.ascx.cs";
                global::ASP.commonpage_carddesigner_tabledesign_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.commonpage_carddesigner_tabledesign_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Meta element carrying charset=utf-8 as a plain attribute; it is the first child added to
        /// the head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        /// <summary>
        /// Title element whose text is a single literal child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("表格设置"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Expires");
            @__ctrl.Content = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Pragma");
            @__ctrl.Content = "no-cache";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head, stores it in Head1 and sets its ID before adding children; the order of
        /// the AddParsedSubObject calls is the order in which those children render.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control4();
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control5();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <base target=\"_self\" />\r\n    "));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script language=\"javascript\" type=\"text/javascript\" src=\"../../js/MessageBox.js\"></script>\r\n    <style type=\"text/css\">\r\n        @import \"../ColumnSet.css\";\r\n    </style>\r\n    <script src=\"js/TableDesign.js\" type=\"text/javascript\"></script>\r\n"));
            // The base tag only sets a target, so relative URLs still resolve from
            // ~/CommonPage/CardDesigner/: ../../js/MessageBox.js means ~/js/MessageBox.js,
            // ../ColumnSet.css means ~/CommonPage/ColumnSet.css, and js/TableDesign.js stays under
            // the page's folder.
            return @__ctrl;
        }
        
        /// <summary>
        /// SkinID must be set before ApplyStyleSheetSkin so the 'ufida' skin is the one applied.
        /// The ID, size and client handler are assigned after that call, so those values win over
        /// anything the skin sets.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Ufida.T.EAP.WebControls.Grid.MelverelGrid @__BuildControlMelverelGrid1() {
            Ufida.T.EAP.WebControls.Grid.MelverelGrid @__ctrl;
            @__ctrl = new Ufida.T.EAP.WebControls.Grid.MelverelGrid();
            this.MelverelGrid1 = @__ctrl;
            @__ctrl.SkinID = "ufida";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "MelverelGrid1";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(430D, System.Web.UI.WebControls.UnitType.Pixel);
            // Client script to run when a grid value changes, given as a call expression string.
            @__ctrl.OnValueChange = "myOnValueChange()";
            return @__ctrl;
        }
        
        /// <summary>
        /// Placeholder with no child controls of its own; its whole output comes from
        /// __RenderplhMove.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.PlaceHolder @__BuildControlplhMove() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            this.plhMove = @__ctrl;
            @__ctrl.ID = "plhMove";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderplhMove));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the move-button markup by interleaving resource-text tooltips with slices of the
        /// string resource that carry the remaining tags. The slices are contiguous: offset 0
        /// length 691 ends at 691, 691+755 = 1446, 1446+754 = 2200, and 2200+573 ends at 2773,
        /// where the form's first slice starts.
        /// </summary>
        private void @__RenderplhMove(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The title and alt of btTOP get the same resource text, written twice because they
            // are separate attributes.
            __w.Write("\r\n                                            <input type=\"image\" name=\"btTOP\" title=\'");
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "VoucherDesignToTop"));
            __w.Write("\'\r\n                                                alt=\'");
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "VoucherDesignToTop"));
            this.WriteUTF8ResourceString(@__w, 0, 691, true);
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "Voucher8013"));
            // The shortcut hint is appended to the title only; the alt that follows gets the bare
            // resource text. The next button repeats this with Ctrl+↓.
            __w.Write("(Ctrl+↑)\'\r\n                                                alt=\'");
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "Voucher8013"));
            this.WriteUTF8ResourceString(@__w, 691, 755, false);
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "Voucher8014"));
            __w.Write("(Ctrl+↓)\'\r\n                                                alt=\'");
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "Voucher8014"));
            this.WriteUTF8ResourceString(@__w, 1446, 754, false);
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "VoucherDesignToBottom"));
            __w.Write("\'\r\n                                                alt=\'");
            __w.Write(global::ResourceHelper.GetResourceValue("Voucher", "VoucherDesignToBottom"));
            this.WriteUTF8ResourceString(@__w, 2200, 573, true);
        }
        
        /// <summary>
        /// Advanced-settings button whose client handler always ends in return false. Clicking it
        /// opens the AdvanceSetWindow dialog in the browser and never posts back, and it does
        /// nothing until the document has finished loading.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAdvanceSet() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAdvanceSet = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn_normal big";
            @__ctrl.ID = "btnAdvanceSet";
            @__ctrl.OnClientClick = "if (document.readyState != \'complete\') return false;ShowDialog(\'AdvanceSetWindow\');return" +
                " false;";
            @__ctrl.Visible = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(90D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TabIndex = ((short)(5));
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Voucher", "Voucher8016"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Voucher", "Voucher8016"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Confirm button whose client script cancels the click while the document is still loading
        /// or when AllDataCheck returns false. Only otherwise does the form post back and run
        /// btnSave_Click on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn_normal big";
            @__ctrl.ID = "btnSave";
            @__ctrl.TabIndex = ((short)(1));
            @__ctrl.OnClientClick = "if (document.readyState != \'complete\') return false;if(AllDataCheck()==false)return " +
                "false;";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonOk"), System.Globalization.CultureInfo.CurrentCulture);
            // The handler is attached while the tree is built, before postback events are raised,
            // so the Click of a posted-back request reaches it.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button that only runs CloseConfirm in the browser; with return false and no Click
        /// handler, it never starts server work.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn_normal big";
            @__ctrl.ID = "btnCancel";
            @__ctrl.TabIndex = ((short)(2));
            @__ctrl.OnClientClick = "CloseConfirm();return false;";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Common", "CommonCancel"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input kept as a server control so its value travels with each postback and can be
        /// read or set by server code through txtCurVoucherName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControltxtCurVoucherName() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.txtCurVoucherName = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "txtCurVoucherName";
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl ties the user control to this page before its ID is set and
        /// before it joins the form, so the control sets up its own children first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private commonpage_refstylesheet_ascx @__BuildControlRefStyleSheet1() {
            commonpage_refstylesheet_ascx @__ctrl;
            @__ctrl = new commonpage_refstylesheet_ascx();
            this.RefStyleSheet1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "RefStyleSheet1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Form builder: all children are created first and then added in a fixed order, and
        /// __RenderfrmMain looks them up by that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmMain() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.frmMain = @__ctrl;
            @__ctrl.ID = "frmMain";
            Ufida.T.EAP.WebControls.Grid.MelverelGrid @__ctrl2;
            @__ctrl2 = this.@__BuildControlMelverelGrid1();
            System.Web.UI.WebControls.PlaceHolder @__ctrl3;
            @__ctrl3 = this.@__BuildControlplhMove();
            System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlbtnAdvanceSet();
            System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.@__BuildControlbtnSave();
            System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.@__BuildControlbtnCancel();
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl7;
            @__ctrl7 = this.@__BuildControltxtCurVoucherName();
            commonpage_refstylesheet_ascx @__ctrl8;
            @__ctrl8 = this.@__BuildControlRefStyleSheet1();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl8);
            // The form renders through __RenderfrmMain instead of its default child loop, so the
            // markup between children comes from that delegate.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderfrmMain));
            return @__ctrl;
        }
        
        /// <summary>
        /// The indexes follow the AddParsedSubObject order in __BuildControlfrmMain: 0 grid, 1 move
        /// placeholder, 2 advanced-settings button, 3 confirm, 4 cancel, 5 hidden field, 6
        /// style-sheet control. Inserting or reordering a child there shifts these indexes and puts
        /// controls in the wrong cells.
        /// </summary>
        private void @__RenderfrmMain(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                <table style=\"width: auto; font-size: 12px;\">\r\n                    " +
                    "<tr>\r\n                        <td valign=\"top\">\r\n                            ");
            parameterContainer.Controls[0].RenderControl(__w);
            // The resource slices continue from the move-button ones: 2773+804 = 3577, then
            // 3577+398 ends at 3975.
            this.WriteUTF8ResourceString(@__w, 2773, 804, true);
            parameterContainer.Controls[1].RenderControl(__w);
            this.WriteUTF8ResourceString(@__w, 3577, 398, true);
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                        </td>\r\n                    </tr>\r\n                   " +
                    " <tr>\r\n                        <td  style=\"height:20px\" valign=\"top\">\r\n            " +
                    "                <span class=\"font_orange12\" id=\"msg\">");
            // Message span with id msg, filled from resource text at render time; client script
            // can find it by that id.
            __w.Write(global::ResourceHelper.GetResourceValue("CommonComponent", "CommonComponent1046"));
            __w.Write("</span>\r\n                        </td>\r\n                        <td colspan=\"2\" a" +
                    "lign=\"right\" style=\"padding-right: 6px;\">\r\n                            ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n                            ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n                        </td>\r\n                    </tr>\r\n                </tab" +
                    "le>\r\n                ");
            // The hidden field and style-sheet control render after the table but still inside the
            // form, so the hidden value is posted with it.
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n                ");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n                ");
        }
        
        /// <summary>
        /// Root builder for the page object itself, called once per instance from
        /// FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(@commonpage_carddesigner_tabledesign_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            // Runs before any builder below, so the button texts read with GetGlobalResourceObject
            // during the build come from whatever culture it sets.
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControlHead1();
            System.Web.UI.HtmlControls.HtmlForm @__ctrl4;
            // The literals added around the head and form supply the doctype, html and body tags.
            // They also wire the body key handlers and the onload InitVisible call, and load
            // statistics.js after the form.
            @__ctrl4 = this.@__BuildControlfrmMain();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html>\r\n<html>\r\n"));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<body onkeypress=\"KeyPress();\" onkeydown=\"KeyDown();\" onkeyup=\"KeyUp()\" on" +
                    "load=\"InitVisible()\">\r\n    <table style=\"width: 480px;\">\r\n        <tr>\r\n          " +
                    "  <td>\r\n                \r\n                "));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n   <script type=\'tex" +
                    "t/javascript\' src=\'../../js/statistics/statistics.js\'></script>\r\n</body>\r\n</html>\r" +
                    "\n"));
        }
        
        /// <summary>
        /// The order matters: base setup first, then the resource pointer the render delegates copy
        /// from, then the control tree, then the dependencies gathered in the constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.commonpage_carddesigner_tabledesign_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Adds the four wrapped paths to the response's file dependencies.
            this.AddWrappedFileDependencies(global::ASP.commonpage_carddesigner_tabledesign_aspx.@__fileDependencies);
            // Request validation is disabled for this page, so posted values reach the server
            // handlers unchecked.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        /// <summary>
        /// Fixed value the framework uses as this page type's hash, for example when it checks
        /// posted view state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -438850178;
        }
        
        /// <summary>
        /// Passes the request straight to the base page lifecycle, which in turn calls
        /// FrameworkInitialize and raises the page events.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP {
    /// <summary>
    /// Holder of a static creator for the page; the private constructor keeps the class itself from
    /// being instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_tabledesign_aspx_cd798c3e {
        
        private FastObjectFactory_app_web_tabledesign_aspx_cd798c3e() {
        }
        
        /// <summary>
        /// Returns a fresh page; each call runs the constructor above, which does the static setup
        /// only the first time.
        /// </summary>
        private static object Create_ASP_commonpage_carddesigner_tabledesign_aspx() {
            return new ASP.commonpage_carddesigner_tabledesign_aspx();
        }
    }
}
#pragma warning restore 1591
