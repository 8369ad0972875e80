/*
 * Builds and renders the account-download page. The constructor loads the page's shared string
 * resource once. FrameworkInitialize points the page at that resource and builds a control tree of
 * a head and a form, and RenderPage writes the surrounding HTML around those two controls. The
 * form holds a four-column account grid, a label, an exit button and a drop-down list, with static
 * markup between them cut from the string resource. Each Build method creates one control, stores
 * it in the matching base-page member so page logic can reach it, and returns it to its parent
 * builder.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
    public class sm_setupaccount_downloadaccount_aspx : global::CommonPage_SetupAccount_DownloadAccount, IHttpHandler
    {
        /// <summary>
        /// Static, so the flag and the resource it guards are shared by every instance of the page;
        /// only the first construction reads the resource.
        /// </summary>
        private static bool initialized;
        private static object stringResource;

        public sm_setupaccount_downloadaccount_aspx()
        {
            AppRelativeVirtualPath = "~/SM/SetupAccount/DownloadAccount.aspx";
            // Later instances skip the read and reuse the stored resource.
            if (!initialized)
            {
                stringResource = ReadStringResource();
                initialized = true;
            }
        }

        private HtmlMeta BuildCharsetMeta()
        {
            HtmlMeta meta = new HtmlMeta();
            meta.Attributes["charset"] = "utf-8";
            return meta;
        }

        private HtmlTitle BuildTitle()
        {
            HtmlTitle title = new HtmlTitle();
            title.Text = "账套管理";
            return title;
        }

        private HtmlMeta BuildExpiresMeta()
        {
            HtmlMeta meta = new HtmlMeta();
            meta.HttpEquiv = "Expires";
            meta.Content = "0";
            return meta;
        }

        private HtmlMeta BuildPragmaMeta()
        {
            HtmlMeta meta = new HtmlMeta();
            meta.HttpEquiv = "Pragma";
            meta.Content = "no-cache";
            return meta;
        }

        private HtmlMeta BuildCompatibleMeta()
        {
            HtmlMeta meta = new HtmlMeta();
            meta.HttpEquiv = "X-UA-Compatible";
            meta.Content = "IE=edge";
            return meta;
        }

        private HtmlLink BuildStyleLink()
        {
            HtmlLink link = new HtmlLink();
            link.Href = "../../App_Themes/Ufida/common.css";
            link.Attributes["rel"] = "stylesheet";
            link.Attributes["type"] = "text/css";
            return link;
        }

        private HtmlHead BuildHead()
        {
            HtmlHead head = new HtmlHead("head");
            // Head1 is not declared here, so it belongs to the base page; assigning it lets the
            // page code reach the head after the tree is built.
            Head1 = head;
            head.ID = "Head1";
            head.Controls.Add(BuildCharsetMeta());
            head.Controls.Add(BuildTitle());
            head.Controls.Add(BuildExpiresMeta());
            head.Controls.Add(BuildPragmaMeta());
            head.Controls.Add(BuildCompatibleMeta());
            head.Controls.Add(new LiteralControl("\r\n    <base target=\"_self\" />\r\n    "));
            head.Controls.Add(BuildStyleLink());
            // Arguments are offset and size into the string resource. The first chunk covers
            // offsets 0 to 4173, and each later chunk starts where the previous one ended: 4174 +
            // 1177 = 5351, 5351 + 487 = 5838.
            head.Controls.Add(CreateResourceBasedLiteralControl(0, 4174, false));
            return head;
        }

        private Ufida.T.EAP.WebControls.Grid.CheckBoxColumn BuildSelectColumn()
        {
            Ufida.T.EAP.WebControls.Grid.CheckBoxColumn column = new Ufida.T.EAP.WebControls.Grid.CheckBoxColumn();
            column.ColumnName = "IsHide";
            column.Width = Unit.Pixel(50);
            // The header text is looked up at build time, so it follows the culture set by
            // InitializeCulture in BuildControlTree.
            column.HeaderText = Convert.ToString(GetGlobalResourceObject("Common", "CommonSelect"), CultureInfo.CurrentCulture);
            return column;
        }

        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn BuildAccountNumberColumn()
        {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn column = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            column.ColumnName = "cAcc_Num2";
            column.ReadOnly = true;
            column.Width = Unit.Pixel(70);
            column.HeaderText = Convert.ToString(GetGlobalResourceObject("Account", "Account1258"), CultureInfo.CurrentCulture);
            return column;
        }

        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn BuildAccountNameColumn()
        {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn column = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            column.ColumnName = "cAcc_Name";
            column.ReadOnly = true;
            column.Width = Unit.Pixel(167);
            column.HeaderText = Convert.ToString(GetGlobalResourceObject("Account", "Account1259"), CultureInfo.CurrentCulture);
            return column;
        }

        private Ufida.T.EAP.WebControls.Grid.TextBoxColumn BuildDbVersionColumn()
        {
            Ufida.T.EAP.WebControls.Grid.TextBoxColumn column = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn();
            column.ColumnName = "db_Version";
            column.ReadOnly = true;
            column.Width = Unit.Pixel(117);
            column.HeaderText = "数据库版本";
            return column;
        }

        /// <summary>
        /// Columns are added in display order: selection check box, number, name, then database
        /// version. Every column but the first is read-only, so only the selection can be changed.
        /// </summary>
        private void BuildAccountGridColumns(Smart.Web.UI.WebControls.SmartGridColumnCollection columns)
        {
            columns.Add(BuildSelectColumn());
            columns.Add(BuildAccountNumberColumn());
            columns.Add(BuildAccountNameColumn());
            columns.Add(BuildDbVersionColumn());
        }

        private Ufida.T.EAP.WebControls.Grid.MelverelGrid BuildAccountGrid()
        {
            Ufida.T.EAP.WebControls.Grid.MelverelGrid grid = new Ufida.T.EAP.WebControls.Grid.MelverelGrid();
            AccountGrid = grid;
            // The skin is applied before the explicit settings below, so those settings override
            // any matching skin values.
            grid.ApplyStyleSheetSkin(this);
            grid.ID = "AccountGrid";
            grid.Height = Unit.Pixel(360);
            grid.Width = Unit.Pixel(407);
            grid.ReadOnly = false;
            grid.EnableViewState = true;
            BuildAccountGridColumns(grid.Columns);
            return grid;
        }

        private Label BuildLabel1()
        {
            Label label = new Label();
            Label1 = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "Label1";
            return label;
        }

        private HtmlInputButton BuildExitButton()
        {
            HtmlInputButton button = new HtmlInputButton();
            btnExit = button;
            button.ID = "btnExit";
            button.Attributes["type"] = "button";
            button.Attributes["class"] = "btn_normal big";
            button.Attributes["onclick"] = "exit()";
            button.Value = Convert.ToString(GetGlobalResourceObject("Common", "CommonExit"), CultureInfo.CurrentCulture);
            return button;
        }

        private Ufida.T.EAP.WebControls.DropDownComboList BuildDropDownComboList1()
        {
            Ufida.T.EAP.WebControls.DropDownComboList list = new Ufida.T.EAP.WebControls.DropDownComboList();
            DropDownComboList1 = list;
            list.ApplyStyleSheetSkin(this);
            list.ID = "DropDownComboList1";
            list.ShowAddButton = false;
            return list;
        }

        private HtmlForm BuildForm()
        {
            HtmlForm form = new HtmlForm();
            form1 = form;
            form.ID = "form1";
            // Literal chunks and controls alternate here, so moving a control means moving it
            // between the same two chunks to keep the markup well formed.
            form.Controls.Add(CreateResourceBasedLiteralControl(4174, 1177, false));
            form.Controls.Add(BuildAccountGrid());
            // Closes markup opened by the preceding resource chunk around the grid.
            form.Controls.Add(new LiteralControl("\r\n        </div>\r\n        "));
            form.Controls.Add(BuildLabel1());
            form.Controls.Add(CreateResourceBasedLiteralControl(5351, 487, false));
            form.Controls.Add(BuildExitButton());
            form.Controls.Add(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n        </div>\r\n        "));
            form.Controls.Add(BuildDropDownComboList1());
            form.Controls.Add(CreateResourceBasedLiteralControl(5838, 4648, false));
            return form;
        }

        private void BuildControlTree(sm_setupaccount_downloadaccount_aspx page)
        {
            // With event validation off, postbacks are not checked against values registered
            // during rendering.
            page.EnableEventValidation = false;
            // Runs before the head and form are built, so resource lookups inside the Build
            // methods see the page's culture.
            InitializeCulture();
            page.Controls.Add(BuildHead());
            page.Controls.Add(BuildForm());
            // The delegate replaces normal child rendering, so only what RenderPage writes reaches
            // the response.
            page.SetRenderMethodDelegate(RenderPage);
        }

        private void RenderPage(HtmlTextWriter writer, Control container)
        {
            writer.Write("\r\n\r\n<!DOCTYPE html>\r\n<html>\r\n");
            // Index 0 is the head and index 1 the form because BuildControlTree adds them in that
            // order; adding another child first would shift both.
            container.Controls[0].RenderControl(writer);
            writer.Write("\r\n<body style=\"background-color: #f9f9f9;\" onkeydown=\"keydown()\" srcoll=\"no\">\r\n    <script type=\"text/javascript\">\r\n        var SaveSuccess = '");
            // The resource text is written straight into a single-quoted script string, without
            // escaping.
            writer.Write(Resources.Common.CommonSaveSuccess);
            writer.Write("';\r\n    </script>\r\n    ");
            container.Controls[1].RenderControl(writer);
            writer.Write("\r\n\r\n    <script type='text/javascript' src='../../js/statistics/statistics.js'></script>\r\n</body>\r\n</html>\r\n");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Must come before BuildControlTree, because CreateResourceBasedLiteralControl reads
            // its chunks from the resource set here.
            SetStringResourcePointer(stringResource, 0);
            BuildControlTree(this);
            // Request validation is turned off for this page after the control tree is built.
            // ValidateRequestMode = ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }

        public override void ProcessRequest(HttpContext context)
        {
            // Delegates directly to the base page, which runs the normal page life cycle.
            base.ProcessRequest(context);
        }
    }
}
