/*
 * Builds a two-list picker as a user control: a left and a right list box, four move buttons and
 * two hidden captions, laid out in an HTML table inside a fixed-size panel. The move buttons'
 * clicks go to handlers inherited from the base class, and each built control is also stored in a
 * matching inherited member, so those handlers see the same instances that render. The constructor
 * loads a string resource into static state that later instances reuse. FrameworkInitialize then
 * points the control at that resource before it builds the tree, because the opening markup is
 * read from that resource.
 */
namespace ASP {
    
    public class commonpage_localprintservices_doubleselectlist_ascx : Ufida.T.EAP.Print.Controller.CodeBehind.printservices_DoubleSelectList {
        
        protected System.Web.UI.WebControls.Button toRight;
        
        protected System.Web.UI.WebControls.Button toLeft;
        
        protected System.Web.UI.WebControls.Button toRightAll;
        
        protected System.Web.UI.WebControls.Button toLeftAll;
        
        /// <summary>
        /// Shared by all instances; set to true after the first constructor call has filled
        /// __stringResource, so later instances skip ReadStringResource.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the markup resource used by FrameworkInitialize and __BuildControlTree; it stays
        /// null until the first constructor call has run.
        /// </summary>
        private static object @__stringResource;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public commonpage_localprintservices_doubleselectlist_ascx() {
            this.AppRelativeVirtualPath = "~/CommonPage/LocalPrintservices/DoubleSelectList.ascx";
            // Only the first instance constructed in the application domain reads the resource,
            // because the flag is static; every later instance reuses the stored object.
            if ((global::ASP.commonpage_localprintservices_doubleselectlist_ascx.@__initialized == false)) {
                global::ASP.commonpage_localprintservices_doubleselectlist_ascx.@__stringResource = this.ReadStringResource();
                global::ASP.commonpage_localprintservices_doubleselectlist_ascx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile, so an InvalidCastException is thrown if
        /// the context holds a profile of another type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the HttpApplication object handling the current request, taken from the
        /// control's HttpContext.
        /// </summary>
        protected global::System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabelItem() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelItem = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelItem";
            @__ctrl.Text = "Items";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabelSelect() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelSelect";
            @__ctrl.Text = "SelectedItems";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListBox @__BuildControlleftList() {
            System.Web.UI.WebControls.ListBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListBox();
            this.leftList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "leftList";
            @__ctrl.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Single;
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(280D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControltoRight() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.toRight = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "toRight";
            // The client script runs before the postback; if CheckSelectNode returns false, the
            // form is not submitted and toRight_Click never runs.
            @__ctrl.OnClientClick = "return CheckSelectNode(\'right\');";
            @__ctrl.Text = " >";
            // The button is new, so the removal does nothing here; the pair leaves exactly one
            // subscription to the inherited toRight_Click handler.
            @__ctrl.Click -= new System.EventHandler(this.toRight_Click);
            @__ctrl.Click += new System.EventHandler(this.toRight_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControltoLeft() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.toLeft = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "toLeft";
            @__ctrl.OnClientClick = "return CheckSelectNode(\'left\');";
            @__ctrl.Text = " <";
            @__ctrl.Click -= new System.EventHandler(this.toLeft_Click);
            @__ctrl.Click += new System.EventHandler(this.toLeft_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControltoRightAll() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.toRightAll = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "toRightAll";
            @__ctrl.Text = ">>";
            @__ctrl.Click -= new System.EventHandler(this.toRightAll_Click);
            @__ctrl.Click += new System.EventHandler(this.toRightAll_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControltoLeftAll() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.toLeftAll = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "toLeftAll";
            @__ctrl.Text = "<<";
            @__ctrl.Click -= new System.EventHandler(this.toLeftAll_Click);
            @__ctrl.Click += new System.EventHandler(this.toLeftAll_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListBox @__BuildControlrightList() {
            System.Web.UI.WebControls.ListBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListBox();
            this.rightList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "rightList";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(280D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Single;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlmaincontainer() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.maincontainer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "maincontainer";
            @__ctrl.GroupingText = "";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(139D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(607D, System.Web.UI.WebControls.UnitType.Pixel);
            // Children are added through IParserAccessor, the same path used for controls parsed
            // from markup, so each string literal renders verbatim between the controls.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table style=\"width: 400px\">\r\n        <tr>\r\n            <td style=\"vertical-align" +
                        ": top;\" class=\"style1\">\r\n                "));
            System.Web.UI.WebControls.Label __ctrl1 = this.@__BuildControlLabelItem();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td style=\"vertical-align: top; text-align:cen" +
                        "ter\" class=\"style2\">\r\n            </td>\r\n            <td style=\"vertical-align: top" +
                        ";\" class=\"style3\">\r\n                "));
            System.Web.UI.WebControls.Label __ctrl2 = this.@__BuildControlLabelSelect();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td style=\"vertical-align: top; text-align: l" +
                        "eft\" class=\"style4\">\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n          " +
                        "  <td style=\"vertical-align: top; width: 184px; height: 280px\">\r\n                "));
            System.Web.UI.WebControls.ListBox __ctrl3 = this.@__BuildControlleftList();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td style=\"vertical-align: top; width: 258px; " +
                        "height: 280px; text-align: center\">\r\n                <br />\r\n                "));
            // The button column is built in screen order: toRight and toLeft, then a blank line,
            // then toRightAll and toLeftAll.
            System.Web.UI.WebControls.Button __ctrl4 = this.@__BuildControltoRight();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                "));
            System.Web.UI.WebControls.Button __ctrl5 = this.@__BuildControltoLeft();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                <br />\r\n                "));
            System.Web.UI.WebControls.Button __ctrl6 = this.@__BuildControltoRightAll();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                "));
            System.Web.UI.WebControls.Button __ctrl7 = this.@__BuildControltoLeftAll();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td style=\"vertical-align: top; width: 13" +
                        "6px; height: 280px\">\r\n                "));
            System.Web.UI.WebControls.ListBox __ctrl8 = this.@__BuildControlrightList();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            \r\n        </tr>\r\n    </table>\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.commonpage_localprintservices_doubleselectlist_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Reads a span of 978 characters starting at offset 0 of the string resource. It
            // relies on SetStringResourcePointer having run first.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 978, false));
            System.Web.UI.WebControls.Panel @__ctrl1;
            @__ctrl1 = this.@__BuildControlmaincontainer();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n\r\n\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base class initializes first; only after that does this method set up the
            // resource and build the tree.
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because CreateResourceBasedLiteralControl reads
            // from the resource set here.
            this.SetStringResourcePointer(global::ASP.commonpage_localprintservices_doubleselectlist_ascx.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
    }
}

namespace __ASP {
    using System;
    
    
    /// <summary>
    /// Offers a static method that creates new instances of the picker control.
    /// </summary>
    internal class FastObjectFactory_app_web_doubleselectlist_ascx_40af9b0 {
        
        /// <summary>
        /// The private constructor means the class cannot be instantiated; its only member of use
        /// is the static creation method.
        /// </summary>
        private FastObjectFactory_app_web_doubleselectlist_ascx_40af9b0() {
        }
        
        /// <summary>
        /// Returns a new control whose constructor has already set its virtual path and, on first
        /// use, loaded the shared string resource.
        /// </summary>
        private static object Create_ASP_commonpage_localprintservices_doubleselectlist_ascx() {
            return new ASP.commonpage_localprintservices_doubleselectlist_ascx();
        }
    }
}
