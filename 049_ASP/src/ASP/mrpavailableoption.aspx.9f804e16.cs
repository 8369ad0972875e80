/*
 * Builds the server-side control tree for an ASP.NET page that renders a head full of stylesheet
 * and script references, an iframe container, an OK/Cancel footer and an empty placeholder inside
 * one form. The first instance constructed reads a string resource and wraps the markup and
 * code-behind paths as file dependencies, caching both in static fields. Every later instance
 * reuses those cached values. On each request FrameworkInitialize attaches the cached values and
 * calls __BuildControlTree, which builds the head and form through the smaller __BuildControl
 * methods and nests them in document order.
 */
namespace ASP {
    using System;
    using System.Web.SessionState;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.Profile;
    using Ufida.T.BAP.Web.Base;
    using Ufida.T.BAP.Web.Config;
    using Ufida.T.BAP.Base.Util;
    
    
    /// <summary>
    /// The page class derives from MP_MRP_Common_OptionPage_Option and also implements
    /// IHttpHandler, so the runtime can hand a request straight to ProcessRequest.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class mp_common_availableoptionpage_mrpavailableoption_aspx : global::MP_MRP_Common_OptionPage_Option, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time static setup in the constructor; while it is false, each new
        /// instance repeats that setup.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Set from ReadStringResource on first construction and handed to SetStringResourcePointer
        /// with offset 0 in every FrameworkInitialize call.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the .aspx and .aspx.cs paths, attached to each instance in
        /// FrameworkInitialize after the control tree is built.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// AppRelativeVirtualPath is set on every instance, before the static check, because each
        /// page object needs its own path while the resource and dependency data are shared.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public mp_common_availableoptionpage_mrpavailableoption_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/MP/Common/AvailableOptionPage/MRPAvailableOption.aspx";
            if ((ASP.mp_common_availableoptionpage_mrpavailableoption_aspx.@__initialized == false)) {
                ASP.mp_common_availableoptionpage_mrpavailableoption_aspx.@__stringResource = this.ReadStringResource();
                // Two entries: the markup file first, then its code-behind file.
                dependencies = new string [2];
                dependencies[0] = "~/MP/Common/AvailableOptionPage/MRPAvailableOption.aspx";
                dependencies[1] = "~/MP/Common/AvailableOptionPage/MRPAvailableOption.aspx.cs";
                ASP.mp_common_availableoptionpage_mrpavailableoption_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both static fields are filled, so if
                // ReadStringResource or GetWrappedFileDependencies throws, the flag stays false
                // and the next construction retries the whole setup.
                ASP.mp_common_availableoptionpage_mrpavailableoption_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the Content-Type meta element declaring UTF-8. The http-equiv attribute is
        /// written through IAttributeAccessor, so it is emitted exactly as given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";

            return @__ctrl;
        }
        
        /// <summary>
        /// Adds an empty title control to the head; it carries no text of its own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();

            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the head in a fixed order: the meta tag, the title control, then one literal
        /// holding links, scripts, an inline script and a style block. The inline script assigns
        /// $.fn.modal.defaults.maxHeight, so an earlier script in the same literal must already
        /// define $.fn.modal, or the browser throws a TypeError while parsing the head. The
        /// function caps modal height at window height minus 80, so a 768 px window gives 688 px.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlTitle __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl2);
            // Each relative path climbs three levels from ~/MP/Common/AvailableOptionPage/ to
            // reach the application root, so moving this page to a different depth breaks every
            // reference in this block.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<title>MRP可选参数</title>
<link href=""../../../Skin/Default/css/style.css"" rel=""stylesheet"" />
<link href=""../../../Skin/Default/css/SwitchTableStyle.css"" rel=""stylesheet"" />
<link href=""../../../Skin/Default/User.css"" rel=""stylesheet"" />
<script src=""../../../BarCodeControl/widget/e.js"" type=""text/javascript""></script>

<link href=""../../../ui/JS/Table/css/color.css"" rel=""stylesheet"" />
<link href=""../../../ui/JS/Table/widgets/widget-grid-editor.css"" rel=""stylesheet"" />

<link href=""../../../Skin/Default/css/stylex.css"" rel=""stylesheet"" />

<script src=""../../../ui/JS/jquery-1.7.2.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/system-sdk-32.min.js"" type=""text/javascript""></script>

<script src=""../../../ui/JS/Table/i18n/grid.locale-cn.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/Table/js/jquery.blockUI.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/Table/js/jquery-ui-custom.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/Table/js/jquery.event.drag.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/Table/js/jquery.jqGrid.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/Table/js/jquery.mousewheel.min.js"" type=""text/javascript""></script>
<link href=""../../../ui/JS/Table/css/jquery.jqGrid.css"" rel=""stylesheet"" />
<script src=""../../../ui/JS/Table/widgets/widget.grid.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/Table/js/jsonexpression.min.js""></script>
<script src=""../../../ui/JS/Table/widgets/widget.grid.editor.js"" type=""text/javascript""></script>

<link href=""../../../ui/JS/UILib-1.0/theme/uilib.min.css"" rel=""stylesheet"" />
<script src=""../../../ui/JS/UILib-1.0/uilib.min.js"" type=""text/javascript""></script>
<link href=""../../../ui/JS/extjs6.0.1/classic/theme-neptune/resources/theme-neptune-all.css"" rel=""stylesheet"" />

<script src=""../../../ui/JS/jquery-migrate-1.2.1.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/jquery.cookie.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/json2.min.js"" type=""text/javascript""></script>

<script src=""../../../ui/JS/system-adapter.min.js"" type=""text/javascript""></script>
<script src=""../../../ui/JS/ui-server.min.js"" type=""text/javascript""></script>


<script src=""../../../ui/JS/display.min.js"" type=""text/javascript""></script>

<!--[if IE]>
    <script src=""../../../ui/JS/html5shiv.min.js"" type=""text/javascript""></script>
    <script src=""../../../ui/JS/respond.min.js"" type=""text/javascript""></script>
<![endif]-->

<script type=""text/javascript"">
$.fn.modal.defaults.maxHeight = function(){
    return $(window).height() - 80;
}
    </script>

<style type=""text/css"">
        .kbUlBox
        {
            border: 1px solid #ccc;
            z-index: 999999999;
            color: #000;
            background: #f1f1f1;
        }

        .Btn_D,
        .Btn_U,
        .Btn_L,
        .Btn_R,
        .keypadBtn
        {
            cursor: pointer;
        }

        .Border_Right
        {
            border-right: 1px solid #ccc;
        }

        .Border_Left
        {
            border-left: 1px solid #ccc;
        }
        label
        {
            font-weight: normal;
        }
        .swicth-background { background: transparent !important;}
    </style>
"));
            // The head is returned unattached; __BuildControlTree adds it to the page between the
            // doctype literal and the body literal.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the voucherContainer div and stores it in the page field before setting its ID,
        /// so code-behind can reach it. The nested iframe with id availIframe is 350 px tall and
        /// has no src here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlvoucherContainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            this.voucherContainer = @__ctrl;
            @__ctrl.ID = "voucherContainer";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: auto;padding-top: 5px;");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <div style=\"width: 100%\">\r\n                    <div style=\"width: 100%; table-layout: fixed; clear: both\">\r\n                        <iframe width=\"100%\" id=\"availIframe\" frameborder=\"0\" style=\"height: 350px; margin-bottom: 15px; margin-top: 5px\"></iframe>\r\n                    </div>\r\n                </div>\r\n            "));

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the OK button. ApplyStyleSheetSkin runs first, so the properties set after it
        /// override any skin values. The button submits the form only when BtnOKClick() returns
        /// true, because returning false from the client click handler cancels the postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlOk() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            this.Ok = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Ok";
            @__ctrl.TabIndex = ((short)(2002));
            @__ctrl.AccessKey = "O";
            @__ctrl.OnClientClick = "return BtnOKClick();";
            @__ctrl.CssClass = "btn_normal big";

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Cancel button. Its client handler always ends with return false, so a click
        /// runs BtnExitClick and never posts back to the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            this.Cancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Cancel";
            @__ctrl.TabIndex = ((short)(2004));
            @__ctrl.AccessKey = "C";
            @__ctrl.OnClientClick = "BtnExitClick();return false;";
            @__ctrl.CssClass = "btn_normal big btn_cancel";

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the footer as a right-floated span. OK is added first and Cancel second, with an
        /// 8 px left margin between them, so the literal fragments around the two buttons must stay
        /// in this order for the span tags to balance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlfootContainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            this.footContainer = @__ctrl;
            @__ctrl.ID = "footContainer";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <span style=\"float: right; margin-right: 10px\">\r\n                <span>\r\n                    "));
            
            System.Web.UI.WebControls.Button __ctrl1;
            __ctrl1 = this.__BuildControlOk();
            @__parser.AddParsedSubObject(__ctrl1);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </span>\r\n                <span style=\"margin-left: 8px\">\r\n                    "));
            
            System.Web.UI.WebControls.Button __ctrl2;
            __ctrl2 = this.__BuildControlCancel();
            @__parser.AddParsedSubObject(__ctrl2);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </span>\r\n            </span>\r\n        "));

            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the empty onlineTips placeholder. View state is off, so any controls placed in
        /// it are not restored on postback and must be added again on each request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControlonlineTips() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            
            this.onlineTips = @__ctrl;
            @__ctrl.ID = "onlineTips";
            @__ctrl.EnableViewState = false;

            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the form in document order: the horizontally scrollable wrapper around
        /// voucherContainer, then the footer, then onlineTips. The literals on either side open and
        /// close the wrapper div, so they must stay in pairs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div style=\"height: auto; overflow-x: auto; width: 100%;\">\r\n            "));
            
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControlvoucherContainer();
            @__parser.AddParsedSubObject(__ctrl1);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        "));
            
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControlfootContainer();
            @__parser.AddParsedSubObject(__ctrl2);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            System.Web.UI.WebControls.PlaceHolder __ctrl3;
            __ctrl3 = this.__BuildControlonlineTips();
            @__parser.AddParsedSubObject(__ctrl3);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

            return @__ctrl;
        }
        
        /// <summary>
        /// Populates the page itself. Event validation is turned off and InitializeCulture runs
        /// before any child control is created. The method then adds, in order, the doctype and
        /// opening html tag, the head, the opening body tag, the form, and the closing tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(ASP.mp_common_availableoptionpage_mrpavailableoption_aspx @__ctrl) {
            // With event validation off, posted event arguments are not checked against the values
            // registered during rendering.
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl1);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body style=\"overflow-x: hidden;padding-right: 10px;\">\r\n    "));
            
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>"));
        }
        
        /// <summary>
        /// Runs once per request in this order: base setup, the string resource pointer, building
        /// the control tree, then attaching the file dependencies cached by the constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.mp_common_availableoptionpage_mrpavailableoption_aspx.@__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.mp_common_availableoptionpage_mrpavailableoption_aspx.@__fileDependencies);
            // Request validation is off for this page, so markup-like characters in query or form
            // values reach Page_Load and GetController unchecked. IsTypeName is the only filter on
            // Action.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        /// <summary>
        /// Returns a fixed number that ASP.NET uses to tie view state to this page type. Changing
        /// it makes view state posted from pages rendered with the old value fail validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 767734619;
        }
        
        /// <summary>
        /// Passes the request straight to the base page pipeline, which runs FrameworkInitialize
        /// and the page lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
