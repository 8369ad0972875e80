/*
 * Serves a search dialog with three tabbed filter panes, each holding its own search control,
 * above a row of three buttons whose clicks are handled by browser script. ArapCancelSetSearch
 * binds the page to a controller: GetController falls through to GetDefaultController, which loads
 * the "Enterprise" assembly and creates the controller type by name, and CollectControls gives
 * that controller the search controls and buttons under fixed string keys. The derived page class
 * builds the control tree in code, with each builder creating one control, storing it in the
 * matching base-class field and nesting its children in markup order.
 */
namespace Ufida.T.BAP.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.SessionState;
    /// <summary>
    /// Base page for the dialog. It declares the controls as protected fields so the derived page
    /// can fill them, and it supplies the controller hooks that the base page type calls.
    /// IRequiresSessionState tells ASP.NET to give each request read-write access to session state.
    /// </summary>
    public class ArapCancelSetSearch : Ufida.T.BAP.Web.Base.MelverelPage, IRequiresSessionState
    {
        
        /// <summary>
        /// These control fields stay null until the derived page's tree builders assign them. Each
        /// builder sets its field right after creating the control and before setting the control's
        /// properties.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        /// The three tabs are added to RadTabStrip1 in the same order as Pageview1 to Pageview3 are
        /// added to RadMultiPage1, so index 0 selects both the first tab and the first pane.
        /// </summary>
        protected global::Ufida.T.EAP.WebControls.Tab tabTableHeader;
        
        protected global::Ufida.T.EAP.WebControls.Tab tabTableBody;
        
        protected global::Ufida.T.EAP.WebControls.Tab tabTableFooter;
        
        protected global::Ufida.T.EAP.WebControls.TabStrip RadTabStrip1;
        
        /// <summary>
        /// There is one search control per pane. CollectControls exposes them as searchControl1 to
        /// searchControl3, following this numbering.
        /// </summary>
        protected global::Ufida.T.EAP.SearchControl.SimpleSearchControl CommonSearchControl1;
        
        protected global::Ufida.T.EAP.WebControls.PageView Pageview1;
        
        protected global::Ufida.T.EAP.SearchControl.SimpleSearchControl CommonSearchControl2;
        
        protected global::Ufida.T.EAP.WebControls.PageView Pageview2;
        
        protected global::Ufida.T.EAP.SearchControl.SimpleSearchControl CommonSearchControl3;
        
        protected global::Ufida.T.EAP.WebControls.PageView Pageview3;
        
        protected global::Ufida.T.EAP.WebControls.MultiPage RadMultiPage1;
        
        /// <summary>
        /// The derived page gives each of the three buttons its own client-side click script.
        /// CollectControls exposes them under the keys search, append and cancel.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Search;
        
        protected global::System.Web.UI.WebControls.Button Append;
        
        protected global::System.Web.UI.WebControls.Button Cancel;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile, hiding the base member of the same name.
        /// The cast throws InvalidCastException if the configured profile object is of another
        /// type.
        /// </summary>
        protected new global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Reads the HttpApplication handling the current request from the page's HttpContext each
        /// time the property is used, so no reference is kept between requests.
        /// </summary>
        protected global::System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// Builds a new context on each call with this page as its View, so the controller created
        /// from it works against this instance and its control fields.
        /// </summary>
        protected override Ufida.T.BAP.Web.Base.ControllerContext GetControllerContext()
        {
            Ufida.T.BAP.Web.Base.ControllerContext context = new Ufida.T.BAP.Web.Base.ControllerContext();
            context.View = this;
            return context;
        }
        
        /// <summary>
        /// Always delegates to GetDefaultController, so this page has exactly one controller type,
        /// whatever the context holds.
        /// </summary>
        protected override Ufida.T.BAP.Web.Base.IController GetController(Ufida.T.BAP.Web.Base.ControllerContext ctx)
        {
            return this.GetDefaultController(ctx);
        }
        
        /// <summary>
        /// Loads the assembly by its short name, then creates the controller by full type name
        /// through its parameterless constructor. Assembly.Load throws if the assembly cannot be
        /// found. CreateInstance returns null if the type is not in that assembly, and the as cast
        /// gives null if the object does not implement IController. In either of those two cases
        /// the caller receives null rather than an exception.
        /// </summary>
        protected override Ufida.T.BAP.Web.Base.IController GetDefaultController(Ufida.T.BAP.Web.Base.ControllerContext ctx)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load("Enterprise"); // the ARAP UIP classes build into the site's one assembly
            return assembly.CreateInstance("Ufida.T.ARAP.UIP.ArapCancelSetSearchController") as Ufida.T.BAP.Web.Base.IController;
        }
        
        /// <summary>
        /// Maps the string keys the controller uses to look up controls onto this page's fields.
        /// Dictionary.Add throws on a duplicate key, so each added entry needs its own key. The
        /// values are whatever the fields hold at call time, so they are null if the control tree
        /// has not been built yet.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<string, System.Web.UI.Control> CollectControls()
        {
            System.Collections.Generic.Dictionary<string, System.Web.UI.Control> controls = new System.Collections.Generic.Dictionary<string, System.Web.UI.Control>();
            controls.Add("searchControl1", this.CommonSearchControl1);
            controls.Add("searchControl2", this.CommonSearchControl2);
            controls.Add("searchControl3", this.CommonSearchControl3);
            controls.Add("search", this.Search);
            controls.Add("append", this.Append);
            controls.Add("cancel", this.Cancel);
            return controls;
        }
        /// <summary>
        /// The fixed view name this page reports, returned unchanged on every call.
        /// </summary>
        protected override string ViewName
        {
            get
            {
                return "voucherSearchView";
            }
        }
    }
}
namespace ASP
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Ufida.T.EAP.WebControls;
    using Ufida.T.BAP.Web.Base;
    using Ufida.T.BAP.UI;
    using Ufida.T.EAP.Voucher.WebComponent;
    using Ufida.T.EAP.SearchControl;
    using Ufida.T.EAP.QueryExt.DTO;
    
    
    /// <summary>
    /// Concrete page class for the ArapCancelSetSearch.aspx path. It builds the whole control tree
    /// in code and is also the HTTP handler for requests to that path.
    /// </summary>
    public class fi_arap_arapcancel_arapcancelsetsearch_aspx : Ufida.T.BAP.UI.ArapCancelSetSearch, global::System.Web.IHttpHandler
    {
        /// <summary>
        /// Static flag shared by every instance in the application domain. The first constructor
        /// sets it after recording the file dependencies, so later instances skip that step.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped list of the two files this page depends on. It is computed once in the
        /// constructor and attached to each new instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public fi_arap_arapcancel_arapcancelsetsearch_aspx()
        {
            // The same virtual path is also the first of the two dependencies recorded below.
            this.AppRelativeVirtualPath = "~/FI/ARAP/ArapCancel/ArapCancelSetSearch.aspx";
            if ((global::ASP.fi_arap_arapcancel_arapcancelsetsearch_aspx.@__initialized == false))
            {
                // Both the markup and its code-behind are listed, so the page tracks a change to
                // either file.
                string[] dependencies = new string[2];
                dependencies[0] = "~/FI/ARAP/ArapCancel/ArapCancelSetSearch.aspx";
                dependencies[1] = "~/FI/ARAP/ArapCancel/ArapCancelSetSearch.aspx.cs";
                global::ASP.fi_arap_arapcancel_arapcancelsetsearch_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.fi_arap_arapcancel_arapcancelsetsearch_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the meta element and sets charset to utf-8 as a raw attribute through
        /// IAttributeAccessor, because HtmlMeta has no typed property for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control2()
        {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("charset", "utf-8");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a title element with no text, so the page title stays empty unless code sets it
        /// later.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3()
        {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side head, assigns Head1, then adds the meta element, the title and a
        /// literal block in that order, which is also their render order. The literal holds the
        /// border style for the #filter div that wraps the panes, with no top border. It also holds
        /// a base element that makes links and form posts target the current window.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1()
        {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <style type=\"text/css\">\r\n        #filter {\r\n            border: 1p" +
                        "x solid #c2d3df;\r\n            border-top:0;\r\n        }\r\n    </style>\r\n    <" +
                        "base target=\"_self\" />\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first tab. All three tab builders follow one pattern: create the tab, assign
        /// its field, apply the page skin, then set the ID, caption, a 70-pixel width and a value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.Tab @__BuildControltabTableHeader()
        {
            global::Ufida.T.EAP.WebControls.Tab @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.Tab();
            this.tabTableHeader = @__ctrl;
            // The page's style sheet theme is applied before any explicit property, so the values
            // set after this call override the theme's values for this tab.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tabTableHeader";
            @__ctrl.Text = "公共条件";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(70D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Value = "TableHeader";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.Tab @__BuildControltabTableBody()
        {
            global::Ufida.T.EAP.WebControls.Tab @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.Tab();
            this.tabTableBody = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tabTableBody";
            @__ctrl.Text = "收付款单";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(70D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Value = "TableBody";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.Tab @__BuildControltabTableFooter()
        {
            global::Ufida.T.EAP.WebControls.Tab @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.Tab();
            this.tabTableFooter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tabTableFooter";
            @__ctrl.Text = "核销单据";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(70D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Value = "TableFooter";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the strip's tab collection in header, body, footer order, so the tabs get indexes
        /// 0, 1 and 2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::Ufida.T.EAP.WebControls.TabCollection @__ctrl)
        {
            global::Ufida.T.EAP.WebControls.Tab @__ctrl1;
            @__ctrl1 = this.@__BuildControltabTableHeader();
            @__ctrl.Add(@__ctrl1);
            global::Ufida.T.EAP.WebControls.Tab @__ctrl2;
            @__ctrl2 = this.@__BuildControltabTableBody();
            @__ctrl.Add(@__ctrl2);
            global::Ufida.T.EAP.WebControls.Tab @__ctrl3;
            @__ctrl3 = this.@__BuildControltabTableFooter();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the tab strip, links it to the multipage only through the ID string, sets the
        /// strip's look, and adds the three tabs last.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.TabStrip @__BuildControlRadTabStrip1()
        {
            global::Ufida.T.EAP.WebControls.TabStrip @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.TabStrip();
            this.RadTabStrip1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadTabStrip1";
            @__ctrl.Skin = "Ufida";
            // Must equal the ID that the multipage builder gives RadMultiPage1. The two controls
            // are matched only by this string, so renaming one without the other breaks the link.
            @__ctrl.MultiPageID = "RadMultiPage1";
            // Index 0 selects the header tab. The multipage also starts at index 0, so the first
            // tab and the first pane show together.
            @__ctrl.SelectedIndex = 0;
            @__ctrl.Align = Ufida.T.EAP.WebControls.TabStripAlign.Left;
            // Fills the whole width and height of the pageContainer div that holds it.
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.BorderWidth = new global::System.Web.UI.WebControls.Unit(0D, global::System.Web.UI.WebControls.UnitType.Pixel);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autopostback", "false");
            // All three channels are 249, a near-white gray. The multipage builder sets the same
            // color on RadMultiPage1.
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            // Runs after the strip's own properties are set, and fills the collection exposed by
            // the strip's Tabs property.
            this.@__BuildControl__control4(@__ctrl.Tabs);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first search control. The three search control builders set identical options
        /// and differ only in ID and target field, so a layout change must be repeated in all
        /// three.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__BuildControlCommonSearchControl1()
        {
            global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.SearchControl.SimpleSearchControl();
            this.CommonSearchControl1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CommonSearchControl1";
            @__ctrl.LayoutStyle = Ufida.T.EAP.QueryExt.DTO.ItemLayoutStyle.SixCol;
            @__ctrl.IsAutoValidation = true;
            @__ctrl.Align = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.SearchStyle = Ufida.T.EAP.QueryExt.DTO.SearchStyle.PlanAndCommonConditionBar;
            @__ctrl.Visible = true;
            @__ctrl.IsFilterSetByGET = true;
            // Fixed size of 428 by 361 pixels, while the page view around it is sized at 98
            // percent of its container.
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(428D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(361D, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first pane at 98 percent of its container in both directions, then nests
        /// CommonSearchControl1 between two whitespace literals that keep the markup's line breaks
        /// in the output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.PageView @__BuildControlPageview1()
        {
            global::Ufida.T.EAP.WebControls.PageView @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.PageView();
            this.Pageview1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Pageview1";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(98D, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(98D, global::System.Web.UI.WebControls.UnitType.Percentage);
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__ctrl1;
            @__ctrl1 = this.@__BuildControlCommonSearchControl1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__BuildControlCommonSearchControl2()
        {
            global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.SearchControl.SimpleSearchControl();
            this.CommonSearchControl2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CommonSearchControl2";
            @__ctrl.LayoutStyle = Ufida.T.EAP.QueryExt.DTO.ItemLayoutStyle.SixCol;
            @__ctrl.IsAutoValidation = true;
            @__ctrl.Align = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.SearchStyle = Ufida.T.EAP.QueryExt.DTO.SearchStyle.PlanAndCommonConditionBar;
            @__ctrl.Visible = true;
            @__ctrl.IsFilterSetByGET = true;
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(428D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(361D, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same structure as the first pane, with CommonSearchControl2 inside.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.PageView @__BuildControlPageview2()
        {
            global::Ufida.T.EAP.WebControls.PageView @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.PageView();
            this.Pageview2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Pageview2";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(98D, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(98D, global::System.Web.UI.WebControls.UnitType.Percentage);
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__ctrl1;
            @__ctrl1 = this.@__BuildControlCommonSearchControl2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__BuildControlCommonSearchControl3()
        {
            global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.SearchControl.SimpleSearchControl();
            this.CommonSearchControl3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CommonSearchControl3";
            @__ctrl.LayoutStyle = Ufida.T.EAP.QueryExt.DTO.ItemLayoutStyle.SixCol;
            @__ctrl.IsAutoValidation = true;
            @__ctrl.Align = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.SearchStyle = Ufida.T.EAP.QueryExt.DTO.SearchStyle.PlanAndCommonConditionBar;
            @__ctrl.Visible = true;
            @__ctrl.IsFilterSetByGET = true;
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(428D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(361D, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same structure again, with CommonSearchControl3 inside the third pane.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.PageView @__BuildControlPageview3()
        {
            global::Ufida.T.EAP.WebControls.PageView @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.PageView();
            this.Pageview3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Pageview3";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(98D, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(98D, global::System.Web.UI.WebControls.UnitType.Percentage);
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::Ufida.T.EAP.SearchControl.SimpleSearchControl @__ctrl1;
            @__ctrl1 = this.@__BuildControlCommonSearchControl3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the multipage and adds Pageview1, Pageview2 and Pageview3 in that order, so a
        /// pane's index comes from its position here: Pageview1 is 0 and Pageview3 is 2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Ufida.T.EAP.WebControls.MultiPage @__BuildControlRadMultiPage1()
        {
            global::Ufida.T.EAP.WebControls.MultiPage @__ctrl;
            @__ctrl = new global::Ufida.T.EAP.WebControls.MultiPage();
            this.RadMultiPage1 = @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadMultiPage1";
            // Index 0 shows Pageview1 first, matching the tab strip's SelectedIndex of 0.
            @__ctrl.SelectedIndex = 0;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("renderselectedpageonly", "true");
            // Uses the same 249, 249, 249 gray as the tab strip.
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            global::Ufida.T.EAP.WebControls.PageView @__ctrl1;
            @__ctrl1 = this.@__BuildControlPageview1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            global::Ufida.T.EAP.WebControls.PageView @__ctrl2;
            @__ctrl2 = this.@__BuildControlPageview2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            global::Ufida.T.EAP.WebControls.PageView @__ctrl3;
            @__ctrl3 = this.@__BuildControlPageview3();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Search button. OnClientClick returns the result of the browser function, so
        /// the click posts back only when that function does not return false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlSearch()
        {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.Search = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn_normal big";
            @__ctrl.ID = "Search";
            // Tab indexes 2001, 2002 and 2003 give keyboard focus to Search, then Append, then
            // Cancel, after any control on the page with a lower index.
            @__ctrl.TabIndex = ((short)(2001));
            // AccessKey O becomes the browser's shortcut key for this button. The other two
            // buttons use A and C.
            @__ctrl.AccessKey = "O";
            @__ctrl.OnClientClick = "return $$OkClick();";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same structure as the Search button, but the click runs the append script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlAppend()
        {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.Append = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn_normal big";
            @__ctrl.ID = "Append";
            @__ctrl.TabIndex = ((short)(2002));
            @__ctrl.AccessKey = "A";
            @__ctrl.OnClientClick = "return $$AppendClick();";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same structure again. Its extra rightButton class is the only style that differs from
        /// the other two buttons.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlCancel()
        {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.Cancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "rightButton btn_normal big";
            @__ctrl.ID = "Cancel";
            @__ctrl.TabIndex = ((short)(2003));
            @__ctrl.AccessKey = "C";
            @__ctrl.OnClientClick = "return $$CancelClick();";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form. It places the tab strip inside the pageContainer div, the multipage
        /// inside the filter div, and the three buttons in the operation-zone div. Several div and
        /// span tags are opened in one literal and closed in a later one, so moving a control also
        /// means moving the tag text around it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1()
        {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"pageContainer\" class=\"pageContainer\">\r\n            "));
            global::Ufida.T.EAP.WebControls.TabStrip @__ctrl1;
            @__ctrl1 = this.@__BuildControlRadTabStrip1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div id=\"filter\">\r\n                "));
            global::Ufida.T.EAP.WebControls.MultiPage @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadMultiPage1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        <div id=\"operation\" class=\"operation-zone\">\r\n      " +
                        "      \r\n            <span style=\"float: right\"><span>\r\n                "));
            global::System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlSearch();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </span><span style=\"margin-left: 8px\">\r\n                "));
            global::System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlAppend();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </span><span style=\"margin-left: 8px\">\r\n                "));
            global::System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.@__BuildControlCancel();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </span></span>\r\n        </div>\r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the full page tree directly under the page: the doctype and html opening tag, the
        /// head, the body with the form, then a script reference and the closing tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.fi_arap_arapcancel_arapcancelsetsearch_aspx @__ctrl)
        {
            @__ctrl.EnableEventValidation = false;
            // Runs before any child control is built, so the culture it sets is already in effect
            // while the controls are created and given their text.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html>\r\n<html>\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The script path is relative to the page's folder. From FI/ARAP/ArapCancel, going up
            // three levels reaches the site root, so the file resolves to
            // js/statistics/statistics.js there.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   <script type=\'text/javascript\' src=\'../../../js/statistics/statistics.js\'" +
                        "></script>\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Runs the base setup first, then builds the control tree and attaches the file
        /// dependencies recorded in the constructor. The control fields that CollectControls
        /// returns are assigned only during this build.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.fi_arap_arapcancel_arapcancelsetsearch_aspx.@__fileDependencies);
            // Request validation is switched off for the whole page at this point.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same hash
        /// code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode()
        {
            return 2091306204;
        }
        
        /// <summary>
        /// Passes the request straight to the base page's processing. This override only restates
        /// IHttpHandler's entry point on this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
