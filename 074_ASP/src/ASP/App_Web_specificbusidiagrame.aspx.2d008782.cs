/*
 * Builds the page served at ~/Portal/Modules/SpecificBusiDiagrame.aspx. The page has a head with a
 * UTF-8 meta tag, an empty title and several stylesheets, a form hosting a Diagram control
 * configured from an XML file, and a closing script tag. The constructor fills three static fields
 * once per process: the string resource and the wrapped file dependencies. FrameworkInitialize
 * then points the page at that resource, builds the control tree from it and registers the
 * dependencies. WorkPlanFormView is a separate holder of three string values.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxPro;
using Ufida.T.SM.SMWebControls;
using Ufida.T.SM.SMWebControls.Diagram;
using Ufida.T.SM.DTO;

/// <summary>
/// Holds a code, display text and URL. Each backing field starts as string.Empty, so the getters
/// return empty strings rather than null until a setter assigns something else.
/// </summary>
public class WorkPlanFormView
{
    private string _code = string.Empty;
    public string Code
    {
        get { return _code; }
        set { _code = value; }
    }

    private string _text = string.Empty;
    public string Text
    {
        get { return _text; }
        set { _text = value; }
    }

    private string _url = string.Empty;
    public string Url
    {
        get { return _url; }
        set { _url = value; }
    }
}

namespace ASP
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class portal_modules_specificbusidiagrame_aspx : Portal_Modules_SpecificBusiDiagrame, System.Web.IHttpHandler {
        
        /// <summary>
        /// These statics are shared by every instance of the page. __initialized makes the
        /// constructor load the resource and dependencies only on the first construction.
        /// </summary>
        private static bool __initialized;
        
        private static object __stringResource;
        
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public portal_modules_specificbusidiagrame_aspx() {
            string[] dependencies;
            // Set on every instance, unlike the statics below, because each page object needs its
            // own virtual path.
            this.AppRelativeVirtualPath = "~/Portal/Modules/SpecificBusiDiagrame.aspx";
            if ((__initialized == false)) {
                __stringResource = this.ReadStringResource();
                // The dependencies list the .aspx markup and its .aspx.cs file, so ASP.NET can
                // track changes to either one. The wrapped form is stored and only attached to a
                // page later, in FrameworkInitialize.
                dependencies = new string[2];
                dependencies[0] = "~/Portal/Modules/SpecificBusiDiagrame.aspx";
                dependencies[1] = "~/Portal/Modules/SpecificBusiDiagrame.aspx.cs";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../../css/diagram/dia.common.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../../css/diagram/dia.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// themeLink starts with Href "#" and is also stored in a field. Page code can swap in a
        /// real theme stylesheet later without adding a new head element.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControlthemeLink() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            this.themeLink = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "#";
            @__ctrl.ID = "themeLink";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../../css/ticonfont/flowdiagram/iconfont.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Children are added in output order: meta, title, the two diagram stylesheets,
            // themeLink, then the icon font. Because themeLink comes after the diagram sheets, its
            // rules come later in the cascade and can override theirs.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.__BuildControlthemeLink();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl7 = this.__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl7);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Ufida.T.SM.SMWebControls.Diagram.Diagram __BuildControldiag() {
            Ufida.T.SM.SMWebControls.Diagram.Diagram @__ctrl;
            @__ctrl = new Ufida.T.SM.SMWebControls.Diagram.Diagram();
            this.diag = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "diag";
            // The app-relative path is resolved by the Diagram control, which reads its
            // configuration from this XML file.
            @__ctrl.ConfigPath = "~/portal/XML/SpecificBusiDiagrame.xml";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.Control @__ctrl1;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div id=\"container\">\r\n        <div id=\"cont_diagarme\">\r\n            <tab" +
                        "le class=\"cdt\" cellpadding=\"0\" cellspacing=\"0\">\r\n                <tr class=\"cd" +
                        "tM\">\r\n                    <td id=\'cont_dc\' class=\"cdtMC\"><div id=\"div_d\" class=\"" +
                        "t-dia\">"));
            @__ctrl1 = this.__BuildControldiag();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Reads a markup block from the string resource that FrameworkInitialize registers, so
            // it only works after SetStringResourcePointer has run.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 2081, false));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(portal_modules_specificbusidiagrame_aspx __ctrl) {
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html>\r\n<html>\r\n"));
            @__ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            @__ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   <script type=\'text/javascript\' src=\'../../js/statistics/statistics.js\'></scri" +
                        "pt>\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // Request validation is switched off for the whole page, so posted or query values
            // reach the page code without ASP.NET's markup check.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -454951117;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
