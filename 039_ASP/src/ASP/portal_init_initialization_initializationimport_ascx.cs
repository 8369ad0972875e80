/*
 * Builds the server-side control tree for the import user control: a title and description, a file
 * picker with an import button, two hidden radio groups and a hidden checkbox used by certain
 * voucher types, two inventory checkboxes and a message label, all set between fixed HTML markup.
 * The constructor loads the shared string resource once per type. FrameworkInitialize then points
 * the control at that resource and calls __BuildControlTree, which calls each builder in display
 * order and adds its result as a child. Each builder stores the new control in the matching
 * protected field of CommonPage_DTS_InitializationImport, so the base class's Page_Load and
 * ButtImport_Click work on these same instances.
 */
namespace ASP {
    using System;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    using System.Web.Profile;
    using Ufida.T.EAP.Utils.Security;
    
    
    /// <summary>
    /// Derives from CommonPage_DTS_InitializationImport, so the fields and event handlers declared
    /// there are filled and wired here; this class supplies only the layout and the base class
    /// supplies the behaviour.
    /// </summary>
    public class portal_init_initialization_initializationimport_ascx : CommonPage_DTS_InitializationImport {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; once it is true,
        /// later constructors skip reading the resource.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the string resource read by the first instance; FrameworkInitialize hands it to
        /// every instance so the resource-based literals can take their slices of markup from it.
        /// </summary>
        private static object @__stringResource;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public portal_init_initialization_initializationimport_ascx() {
            // Relative paths used inside the control are resolved against this markup location.
            this.AppRelativeVirtualPath = "~/Portal/Init/Initialization/InitializationImport.ascx";
            // Only the first construction reads the resource; every later instance reuses the
            // cached object.
            if ((portal_init_initialization_initializationimport_ascx.@__initialized == false)) {
                portal_init_initialization_initializationimport_ascx.@__stringResource = this.ReadStringResource();
                portal_init_initialization_initializationimport_ascx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabelTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelTitle = @__ctrl;
            // The stylesheet theme is applied before any property is set, so the ID, text and CSS
            // values set below override skin values instead of being overwritten by them; every
            // builder here follows the same order.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelTitle";
            // The resource object is converted with the current culture; Convert.ToString returns
            // an empty string for null, so a missing resource key gives an empty label instead of
            // an exception.
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1132"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabelContent() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelContent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelContent";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1133"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.FileUpload @__BuildControlFileUpload1() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            this.FileUpload1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FileUpload1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlButtImport() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.ButtImport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ButtImport";
            @__ctrl.CssClass = "btn_normal";
            // The client-side Check function runs first; if it returns false, the browser cancels
            // the submit and ButtImport_Click never runs.
            @__ctrl.OnClientClick = "return Check()";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1134"), System.Globalization.CultureInfo.CurrentCulture);
            // Wires the server click to the handler declared in the base class, which fires only
            // on a postback caused by this button.
            @__ctrl.Click += new System.EventHandler(this.ButtImport_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllbAutoCode() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbAutoCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbAutoCode";
            @__ctrl.Visible = false;
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "VoucherImportAutoCode"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlrbtnDataCode() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.rbtnDataCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "rbtnDataCode";
            // Checked by default, so unless the user picks rbtnNewCode, ButtImport_Click reads
            // rbtnNewCode.Checked as false and sets IsAutoNewCode to false on each DTO.
            @__ctrl.Checked = true;
            @__ctrl.Visible = false;
            // Shares the AutoCode group with rbtnNewCode, so the browser lets only one of the two
            // be selected.
            @__ctrl.GroupName = "AutoCode";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "VoucherImportDataCode"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlrbtnNewCode() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.rbtnNewCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "rbtnNewCode";
            @__ctrl.Visible = false;
            @__ctrl.GroupName = "AutoCode";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "VoucherImportNewCode"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllbNoArchives() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbNoArchives = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbNoArchives";
            @__ctrl.Visible = false;
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "VoucherNoArchives"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlbtnVouClear() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.btnVouClear = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnVouClear";
            // Checked by default, so ButtImport_Click sets IsClear to true on each DTO unless
            // btnVouNotImport is chosen instead.
            @__ctrl.Checked = true;
            @__ctrl.Visible = false;
            // Grouped with btnVouNotImport under NoArchives, independent of the AutoCode group, so
            // the user makes one choice in each group.
            @__ctrl.GroupName = "NoArchives";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "VoucherImportClear"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlbtnVouNotImport() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.btnVouNotImport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnVouNotImport";
            @__ctrl.Visible = false;
            @__ctrl.GroupName = "NoArchives";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1175"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkImportMsg() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkImportMsg = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkImportMsg";
            @__ctrl.Visible = false;
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "DataImportMsg"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlcheckbox() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.checkbox = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "checkbox";
            // Places the caption to the left of the box.
            @__ctrl.TextAlign = System.Web.UI.WebControls.TextAlign.Left;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "visibility: visible;");
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "AccountInventoryImport"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkExtractFreeItems() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkExtractFreeItems = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkExtractFreeItems";
            @__ctrl.TextAlign = System.Web.UI.WebControls.TextAlign.Left;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "visibility: visible;");
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "AccountExtractFreeItems"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabelMessage() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelMessage";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Account", "Account1135"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(portal_init_initialization_initializationimport_ascx @__ctrl) {
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n<span style=\"font-weight: bold; font-size: 14px;\">\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControlLabelTitle();
            @__ctrl.AddParsedSubObject(@__ctrl1);
            // Takes 300 characters from offset 0 of the string resource set in
            // FrameworkInitialize; each later slice starts where the previous one ends: 0+300 =
            // 300, 300+299 = 599, 599+287 = 886, 886+277 = 1163.
            @__ctrl.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 300, true));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControlLabelContent();
            @__ctrl.AddParsedSubObject(@__ctrl2);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n        <td> \r\n            &nbsp;\r\n        </td>\r\n    </tr>\r\n    <tr>\r\n        <td width=\"333\" height=\"25\" style=\"font-size: 12px\">\r\n            "));
            System.Web.UI.WebControls.FileUpload @__ctrl3 = this.@__BuildControlFileUpload1();
            @__ctrl.AddParsedSubObject(@__ctrl3);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n        <td width=\"167\" height=\"25\" style=\"font-size: 12px\">\r\n            "));
            System.Web.UI.WebControls.Button @__ctrl4 = this.@__BuildControlButtImport();
            @__ctrl.AddParsedSubObject(@__ctrl4);
            @__ctrl.AddParsedSubObject(this.CreateResourceBasedLiteralControl(300, 299, true));
            System.Web.UI.WebControls.Label @__ctrl5 = this.@__BuildControllbAutoCode();
            @__ctrl.AddParsedSubObject(@__ctrl5);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.RadioButton @__ctrl6 = this.@__BuildControlrbtnDataCode();
            @__ctrl.AddParsedSubObject(@__ctrl6);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.RadioButton @__ctrl7 = this.@__BuildControlrbtnNewCode();
            @__ctrl.AddParsedSubObject(@__ctrl7);
            @__ctrl.AddParsedSubObject(this.CreateResourceBasedLiteralControl(599, 287, true));
            System.Web.UI.WebControls.Label @__ctrl8 = this.@__BuildControllbNoArchives();
            @__ctrl.AddParsedSubObject(@__ctrl8);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.RadioButton @__ctrl9 = this.@__BuildControlbtnVouClear();
            @__ctrl.AddParsedSubObject(@__ctrl9);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.RadioButton @__ctrl10 = this.@__BuildControlbtnVouNotImport();
            @__ctrl.AddParsedSubObject(@__ctrl10);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n    </tr>\r\n    <tr>\r\n        <td colspan=\"2\">\r\n            &nbsp;\r\n        </td>\r\n        <td>\r\n            &nbsp;\r\n        </td>\r\n    </tr>\r\n    <tr>\r\n        <td colspan=\"2\" style=\"font-size: 12px\">\r\n            \r\n            "));
            System.Web.UI.WebControls.CheckBox @__ctrl11 = this.@__BuildControlchkImportMsg();
            @__ctrl.AddParsedSubObject(@__ctrl11);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n    </tr>\r\n    <tr>\r\n        <td colspan=\"2\" valign=\"top\">\r\n            <div id=\"invenoryCheckDiv\" style=\"display: block; font-size: 12px; text-align: left\">\r\n                "));
            System.Web.UI.WebControls.CheckBox @__ctrl12 = this.@__BuildControlcheckbox();
            @__ctrl.AddParsedSubObject(@__ctrl12);
            @__ctrl.AddParsedSubObject(this.CreateResourceBasedLiteralControl(886, 277, true));
            System.Web.UI.WebControls.CheckBox @__ctrl13 = this.@__BuildControlchkExtractFreeItems();
            @__ctrl.AddParsedSubObject(@__ctrl13);
            @__ctrl.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n\t\t</td>\r\n        <td>\r\n            &nbsp;\r\n        </td>\r\n\t</tr>\r\n    <tr>\r\n        <td style=\"font-size: 12px; color: #c13003\">\r\n            "));
            System.Web.UI.WebControls.Label @__ctrl14 = this.@__BuildControlLabelMessage();
            @__ctrl.AddParsedSubObject(@__ctrl14);
            // The final slice starts at 1163 and is 1397 characters long; unlike the earlier calls
            // it passes false, so this slice is not flagged as ASCII-only.
            @__ctrl.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1163, 1397, false));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(portal_init_initialization_initializationimport_ascx.@__stringResource, 0);
            // Passes this instance as the parent, so every control becomes a direct child of the
            // user control.
            this.@__BuildControlTree(this);
        }
    }
}
