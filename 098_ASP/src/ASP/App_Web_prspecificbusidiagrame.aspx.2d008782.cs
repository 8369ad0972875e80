/*
 * Builds the diagram page's control tree on top of the Portal_Modules_PRSpecificBusiDiagrame page
 * class. The head holds a charset meta tag, three fixed stylesheet links, a theme link and a
 * title. Next comes a form that wraps the diagram control between two literal blocks taken from
 * the page's string resource, and last a closing script include. The constructor fills three
 * static fields once with the string resource and the file dependency list. FrameworkInitialize
 * later points the page at that resource before building the tree, so the resource-based literals
 * can resolve, and then registers the dependencies. The class is also the HTTP handler and passes
 * each request straight to the base page.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    ///portal_modules_prspecificbusidiagrame_aspx 的类
    ///</summary>
    public class portal_modules_prspecificbusidiagrame_aspx : Portal_Modules_PRSpecificBusiDiagrame, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set true after the first constructor run, so later instances reuse the cached resource
        /// and dependency list instead of reading them again.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Read in the constructor and handed to SetStringResourcePointer in FrameworkInitialize;
        /// the form's literal blocks are sliced out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the markup and code-behind paths, added to the page's dependencies on
        /// each FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance but does the shared static setup only while
        /// __initialized is false, so the resource is in place before FrameworkInitialize needs it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public portal_modules_prspecificbusidiagrame_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Portal/Modules/PRSpecificBusiDiagrame.aspx";
            if ((global::ASP.portal_modules_prspecificbusidiagrame_aspx.@__initialized == false)) {
                global::ASP.portal_modules_prspecificbusidiagrame_aspx.@__stringResource = this.ReadStringResource();
                // Both the markup file and its code-behind are listed, so a change to either one
                // counts as a change to this page.
                dependencies = new string[2];
                dependencies[0] = "~/Portal/Modules/PRSpecificBusiDiagrame.aspx";
                dependencies[1] = "~/Portal/Modules/PRSpecificBusiDiagrame.aspx.cs";
                global::ASP.portal_modules_prspecificbusidiagrame_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.portal_modules_prspecificbusidiagrame_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///BuildControl__control3 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            // Meta tag whose only attribute is charset=utf-8, set through IAttributeAccessor so it
            // renders as a plain attribute.
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control4 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            // The page lives under ~/Portal/Modules/, so ../../ climbs to the application root
            // before entering css/diagram.
            @__ctrl.Href = "../../css/diagram/dia.common.css";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control5 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../../css/diagram/dia.css";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlthemeLink 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControlthemeLink() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            // Assigned to the protected themeLink field before its attributes are set, so the page
            // class can reach it by name; its Href here is only "#".
            this.themeLink = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "#";
            @__ctrl.ID = "themeLink";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control6 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../../css/ticonfont/flowdiagram/iconfont.css";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control7 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            // Empty title element with no text set.
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control2 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            // Children are added in render order: charset meta, the two diagram stylesheets, the
            // theme link, the icon-font stylesheet, then the title. Stylesheets that InitControls
            // appends later land after all of these.
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.@__BuildControlthemeLink();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl7 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl8 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl8);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldiag 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Ufida.T.SM.SMWebControls.Diagram.Diagram @__BuildControldiag() {
            global::Ufida.T.SM.SMWebControls.Diagram.Diagram @__ctrl;
            @__ctrl = new global::Ufida.T.SM.SMWebControls.Diagram.Diagram();
            // Stored in the diag field so InitControls can set DiagramName on it during Page_Load.
            this.diag = @__ctrl;
            // The skin is applied before ID, ConfigPath and Width are set, so these explicit
            // values override anything the skin sets.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "diag";
            // Points the diagram at its XML configuration under ~/portal/XML; the 100 percent
            // width stretches it to its container.
            @__ctrl.ConfigPath = "~/portal/XML/SpecificBusiDiagrame.xml";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlform1 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The form body is two slices of the string resource around the diagram: offset 0 for
            // 327 characters before it, then offset 327 for 3121 characters after it. The second
            // slice starts exactly where the first ends (0 + 327 = 327), so no text is skipped.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 327, true));
            global::Ufida.T.SM.SMWebControls.Diagram.Diagram @__ctrl9 = this.@__BuildControldiag();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(327, 3121, false));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlTree 方法。
        ///自动生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.portal_modules_prspecificbusidiagrame_aspx @__ctrl) {
            // View state and event validation are off for the whole page. InitializeCulture runs
            // before any child control is created.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl2;
            // The doctype and opening html tag are plain literal text; head, body, form and the
            // closing script follow in render order.
            @__ctrl2 = new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE html>\r\n<html>\r\n");
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl3 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.LiteralControl @__ctrl4;
            @__ctrl4 = new global::System.Web.UI.LiteralControl("\r\n<body style=\"\">\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl6 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.LiteralControl @__ctrl8;
            @__ctrl8 = new global::System.Web.UI.LiteralControl("\r\n   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>\r\n</body>\r\n</html>\r\n");
            @__parser.AddParsedSubObject(@__ctrl8);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The string resource pointer must be set before __BuildControlTree runs, because the
            // form's resource-based literals read from it.
            base.FrameworkInitialize();
            this.SetStringResourcePointer(@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(@__fileDependencies);
            // Request validation is off for this page, so posted and query values reach the code
            // unchecked.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant for this page type.
            return 1733348297;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Delegates to the base page, which runs the normal lifecycle, including Page_Load in
            // the page class.
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP
{
    /// <summary>
    /// Holds a private static method that creates the page with new; the private constructor keeps
    /// the holder itself from being instantiated.
    /// </summary>
    class FastObjectFactory_app_web_prspecificbusidiagrame_aspx_2d008782
    {
        private FastObjectFactory_app_web_prspecificbusidiagrame_aspx_2d008782() {
        }
        private static object Create_ASP_portal_modules_prspecificbusidiagrame_aspx()
        {
            return new ASP.portal_modules_prspecificbusidiagrame_aspx();
        }
    }
}
#pragma warning restore 1591
