/*
 * Builds a column-settings user control that lays out a table cell, four image buttons, two
 * checkboxes and a label, then writes them into fixed HTML markup. The constructor loads the
 * control's string resource once and keeps it in a static field. FrameworkInitialize points the
 * control at that resource and then builds the child tree. The render delegate picks each child by
 * its position in Controls, so the render order and the build order must stay in step. A separate
 * factory class only returns a new instance of the control.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class commonpage_columnsetctrl_ascx : ColumnSetCtrl {

        /// <summary>
        /// Set by the first instance to be constructed, so later instances skip reading the
        /// resource again.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Shared by all instances; holds the markup text that WriteUTF8ResourceString slices by
        /// offset and length during rendering.
        /// </summary>
        private static object @__stringResource;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public commonpage_columnsetctrl_ascx() {
            // The virtual path is set before anything else so that resource and theme lookups
            // resolve against this control's location.
            this.AppRelativeVirtualPath = "~/CommonPage/ColumnSetCtrl.ascx";
            if ((global::ASP.commonpage_columnsetctrl_ascx.@__initialized == false)) {
                // ReadStringResource runs only while the flag is false, so in the normal case the
                // resource is read once per type, not once per instance.
                global::ASP.commonpage_columnsetctrl_ascx.@__stringResource = this.ReadStringResource();
                global::ASP.commonpage_columnsetctrl_ascx.@__initialized = true;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlTableCell @__BuildControltd1() {
            HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // Assigning the new control to the member field lets other code reach it by name as
            // well as by its index in Controls.
            this.td1 = @__ctrl;
            @__ctrl.VAlign = "top";
            @__ctrl.Align = "left";
            @__ctrl.Width = "420px";
            @__ctrl.ID = "td1";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private ImageButton @__BuildControlbtTop() {
            ImageButton @__ctrl;
            @__ctrl = new ImageButton();
            this.btTop = @__ctrl;
            // Applying the page's stylesheet skin first means the ID, handlers and tooltip set
            // after it take precedence over skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btTop";
            // Each client handler passes the button itself and a direction keyword ('top' here,
            // 'up', 'down' or 'bottom' for the other buttons), and onmousedown calls the same
            // function as onmouseout.
            @__ctrl.Attributes.Add("onmouseover", "mouseover(this, \'top\');");
            @__ctrl.Attributes.Add("onmouseout", "mouseout(this, \'top\');");
            @__ctrl.Attributes.Add("onmousedown", "mouseout(this, \'top\');");
            @__ctrl.ToolTip = "置顶";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private ImageButton @__BuildControlbtUP() {
            ImageButton @__ctrl;
            @__ctrl = new ImageButton();
            this.btUP = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btUP";
            // Same wiring as btTop, differing only in the ID, the 'up' keyword and the tooltip.
            @__ctrl.Attributes.Add("onmouseover", "mouseover(this, \'up\');");
            @__ctrl.Attributes.Add("onmouseout", "mouseout(this, \'up\');");
            @__ctrl.Attributes.Add("onmousedown", "mouseout(this, \'up\');");
            @__ctrl.ToolTip = "上移(Ctrl+↑)";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private ImageButton @__BuildControlbtDown() {
            ImageButton @__ctrl;
            @__ctrl = new ImageButton();
            this.btDown = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btDown";
            @__ctrl.Attributes.Add("onmouseover", "mouseover(this, \'down\');");
            @__ctrl.Attributes.Add("onmouseout", "mouseout(this, \'down\');");
            @__ctrl.Attributes.Add("onmousedown", "mouseout(this, \'down\');");
            @__ctrl.ToolTip = "下移(Ctrl+↓)";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private ImageButton @__BuildControlbtBottom() {
            ImageButton @__ctrl;
            @__ctrl = new ImageButton();
            this.btBottom = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btBottom";
            @__ctrl.Attributes.Add("onmouseover", "mouseover(this, \'bottom\');");
            @__ctrl.Attributes.Add("onmouseout", "mouseout(this, \'bottom\');");
            @__ctrl.Attributes.Add("onmousedown", "mouseout(this, \'bottom\');");
            @__ctrl.ToolTip = "置底";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private CheckBox @__BuildControlcbIsShowDetail() {
            CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbIsShowDetail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Checked = false;
            // Static client ID mode keeps the rendered id exactly "cbIsShowDetail", so client
            // script can find the checkbox without a naming-container prefix.
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            @__ctrl.ID = "cbIsShowDetail";
            @__ctrl.Attributes.Add("Style", "margin-left: -4px; margin-bottom: -2px");
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private Label @__BuildControllbShowDetail() {
            Label @__ctrl;
            @__ctrl = new Label();
            this.lbShowDetail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Attributes.Add("Style", "margin-top: -4px");
            @__ctrl.ID = "lbShowDetail";
            // The label text comes from the global resource class "CommonComponent" under key
            // "CommonComponent1043", converted with the current culture, so it follows the
            // request's language.
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("CommonComponent", "CommonComponent1043"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private CheckBox @__BuildControlchkShowFirst() {
            CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkShowFirst = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            @__ctrl.Checked = false;
            @__ctrl.ID = "chkShowFirst";
            @__ctrl.Text = "只显示第一行明细";
            // A control with Visible false produces no output, so Controls[7] adds nothing to the
            // page unless other code makes it visible.
            @__ctrl.Visible = false;
            @__ctrl.Attributes.Add("Style", "margin-left: 10px;");
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.commonpage_columnsetctrl_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltd1();
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ImageButton @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtTop();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.ImageButton @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtUP();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.ImageButton @__ctrl4;
            @__ctrl4 = this.@__BuildControlbtDown();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.ImageButton @__ctrl5;
            @__ctrl5 = this.@__BuildControlbtBottom();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.CheckBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlcbIsShowDetail();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.Label @__ctrl7;
            @__ctrl7 = this.@__BuildControllbShowDetail();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.CheckBox @__ctrl8;
            @__ctrl8 = this.@__BuildControlchkShowFirst();
            @__parser.AddParsedSubObject(@__ctrl8);
            // Installing a render delegate replaces the default child rendering, so the children
            // appear only where the delegate calls RenderControl on them.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes resource characters 0 to 289. The slices run end to end: 0+290 is 290,
            // 290+970 is 1260, 1260+452 is 1712, and 1712+573 ends at 2285.
            this.WriteUTF8ResourceString(@__w, 0, 290, true);
            // GridIndex is written inside the markup, and the literal that follows begins by
            // closing a call with ")\">", so the value becomes an argument of that inline handler.
            @__w.Write(GridIndex);
            @__w.Write(")\">\r\n    <table class=\"table\" style=\"width: 200px;\">\r\n        <tr>\r\n            <td valign=\"top\" colspan=\"2\">\r\n" +
                    "                <table class=\"table\">\r\n                    <tr align=\"center\"> \r\n                        ");
            // Index 0 is td1. Inserting, removing or reordering children in the build method would
            // shift these indexes and put controls in the wrong places.
            parameterContainer.Controls[0].RenderControl(@__w);
            // The fourth argument is false only for this slice and true for the other three, which
            // changes how WriteUTF8ResourceString writes this range.
            this.WriteUTF8ResourceString(@__w, 290, 970, false);
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n                                        <div class=\"div_height8\" style=\"height: 8px;\">\r\n                " +
                    "                        </div>\r\n                                        ");
            // Between the buttons, literal 8-pixel-high divs space out top, up, down and bottom in
            // the order they were built.
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n                                        <div class=\"div_height8\" style=\"height: 8px;\">\r\n                " +
                    "                        </div>\r\n                                        ");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n                                        <div class=\"div_height8\" style=\"height: 8px;\">\r\n                " +
                    "                        </div>\r\n                                        ");
            parameterContainer.Controls[4].RenderControl(@__w);
            // After the last button (index 4), the next resource slice closes that block and opens
            // the cell that holds the detail checkbox.
            this.WriteUTF8ResourceString(@__w, 1260, 452, true);
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            parameterContainer.Controls[6].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                        <td>\r\n                            ");
            // The last child is chkShowFirst, and the closing resource slice that follows
            // completes the markup opened before GridIndex.
            parameterContainer.Controls[7].RenderControl(@__w);
            this.WriteUTF8ResourceString(@__w, 1712, 573, true);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.commonpage_columnsetctrl_ascx.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
    }
}
namespace __ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// The private constructor stops other code from creating this class.
    /// </summary>
    internal class FastObjectFactory_app_web_columnsetctrl_ascx_eb7bfc97 {

        private FastObjectFactory_app_web_columnsetctrl_ascx_eb7bfc97() {
        }

        /// <summary>
        /// Creates a new control with its parameterless constructor, which also loads the shared
        /// resource if no instance has done so yet.
        /// </summary>
        private static object Create_ASP_commonpage_columnsetctrl_ascx() {
            return new global::ASP.commonpage_columnsetctrl_ascx();
        }
    }
}
