/*
 * Builds the page at ~/FI/GL/AI/ManualFive/ManualFive.aspx as a control tree on top of the
 * ManualFive base page. The first constructor call loads a shared string resource and the page's
 * file dependencies into static fields. FrameworkInitialize then points the page at that resource,
 * builds the head, form and literal markup in document order, and registers the dependencies. The
 * head and form bodies come from two adjacent slices of the string resource, so the builders
 * depend on SetStringResourcePointer having run first.
 */
namespace ASP {
    /// <summary>
    ///fi_gl_ai_manualfive_manualfive_aspx 的 Control 类。
    ///</summary>
    ///<remarks>
    ///此类是所有包含名为 ~/FI/GL/AI/ManualFive/ManualFive.aspx 的资源的 ASP.NET 页的组合
    ///代码隐藏类和派生页类。
    ///</remarks>
    public class fi_gl_ai_manualfive_manualfive_aspx : Ufida.T.GL.UI.ManualFive, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set only after both shared statics below hold values, so later instances skip the
        /// loading in the constructor.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource shared by all instances; the head and form literals are cut from it by
        /// offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths, added to every instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        ///fi_gl_ai_manualfive_manualfive_aspx 的默认构造函数。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public fi_gl_ai_manualfive_manualfive_aspx() {
            // Set on every instance, outside the static check, so each page knows its own
            // app-relative path.
            this.AppRelativeVirtualPath = "~/FI/GL/AI/ManualFive/ManualFive.aspx";
            // Only the first instance loads the statics, and the flag is set last, after both
            // values are stored.
            if ((fi_gl_ai_manualfive_manualfive_aspx.@__initialized == false)) {
                fi_gl_ai_manualfive_manualfive_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // The markup file and its code file are the two paths listed as dependencies.
                dependencies = new string[2];
                dependencies[0] = "~/FI/GL/AI/ManualFive/ManualFive.aspx";
                dependencies[1] = "~/FI/GL/AI/ManualFive/ManualFive.aspx.cs";
                fi_gl_ai_manualfive_manualfive_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                fi_gl_ai_manualfive_manualfive_aspx.@__initialized = true;
            }
        }

        #region 生成的代码
        
        /// <summary>
        /// Meta element with charset utf-8, set as a plain attribute through IAttributeAccessor
        /// because HtmlMeta has no charset property.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            System.Web.UI.IAttributeAccessor @__attrAccessor = ((System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        /// <summary>
        /// Title element created with no text set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Each of the four link builders sets type and rel as plain attributes, plus an Href that
        /// climbs four folders from FI/GL/AI/ManualFive to the application root before naming the
        /// stylesheet.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            System.Web.UI.IAttributeAccessor @__attrAccessor = ((System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("type", "text/css");
            @__attrAccessor.SetAttribute("rel", "stylesheet");
            @__ctrl.Href = "../../../../UFControls/Ufida/Voucher/common.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            System.Web.UI.IAttributeAccessor @__attrAccessor = ((System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("type", "text/css");
            @__attrAccessor.SetAttribute("rel", "Stylesheet");
            @__ctrl.Href = "../../../../BAPView/style/Ufida/Common.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            System.Web.UI.IAttributeAccessor @__attrAccessor = ((System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("type", "text/css");
            @__attrAccessor.SetAttribute("rel", "Stylesheet");
            @__ctrl.Href = "../../../../css/common/t-btn.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            System.Web.UI.IAttributeAccessor @__attrAccessor = ((System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("type", "text/css");
            @__attrAccessor.SetAttribute("rel", "Stylesheet");
            @__ctrl.Href = "../../../../App_Themes/Ufida/common.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// Stores the head in Head1 before adding children. The children are added in render order:
        /// meta, title, a literal base tag that targets the current frame, the four stylesheet
        /// links, then a resource literal at offset 0, length 2588.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <base target=\"_self\" />\r\n    "));
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 2588, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Stores the form in form1 and fills it with one resource literal at offset 2588, length
        /// 1573. That slice starts where the head's slice ends, so together the two cover units 0
        /// to 4161 of the resource.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2588, 1573, false));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(fi_gl_ai_manualfive_manualfive_aspx @__ctrl) {
            // With event validation off, posted values and postback events are not checked against
            // those the page registered when it rendered.
            @__ctrl.EnableEventValidation = false;
            // Runs before any child is built, so the culture it sets is already in place while the
            // tree is created.
            this.InitializeCulture();
            // Top-level pieces are added to the page itself in render order: doctype and html
            // opening, head, body opening, form, then the closing tags.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\r\n<!DOCTYPE html>\r\n<html lang=\"zh-cn\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The script tag comes after the closing html tag. Its src is relative, so it loads
            // from a js folder beside the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n<script type=\"text/javascript\" src=\"js/ManualFive" +
                    ".js\"></script>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must come before the tree build, because the resource-based literals in the head and
            // form read through this pointer. Offset 0 is the base their slice offsets count from.
            this.SetStringResourcePointer(fi_gl_ai_manualfive_manualfive_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Uses the static value filled by the first constructor call, so every instance
            // registers the same dependencies.
            this.AddWrappedFileDependencies(fi_gl_ai_manualfive_manualfive_aspx.@__fileDependencies);
            // Request validation is off for this page, so posted markup-like input reaches the
            // page without being rejected.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same hash.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 145278185;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        #endregion
    }
}
