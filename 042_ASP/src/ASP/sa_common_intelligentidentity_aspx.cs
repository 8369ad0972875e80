using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP.Utils.Security;

namespace ASP
{
    public class sa_common_intelligentidentity_aspx : IntelligentIdentity, IHttpHandler
    {
        private static bool initialized;
        private static object stringResource;
        private static object fileDependencies;

        public sa_common_intelligentidentity_aspx()
        {
            this.AppRelativeVirtualPath = "~/SA/Common/IntelligentIdentity.aspx";
            // The string resource and the file dependencies are read once per application domain
            // and kept in statics, so every later instance reuses them.
            if (!initialized)
            {
                stringResource = this.ReadStringResource();
                String[] dependency = new String[2];
                dependency[0] = "~/SA/Common/IntelligentIdentity.aspx";
                dependency[1] = "~/SA/Common/IntelligentIdentity.aspx.cs";
                fileDependencies = this.GetWrappedFileDependencies(dependency);
                initialized = true;
            }
        }

        private void BuildControlTree()
        {
            // Event validation is off, so postbacks from controls that script creates or alters on
            // the client are accepted.
            this.EnableEventValidation = false;
            this.InitializeCulture();

            Head1 = new System.Web.UI.HtmlControls.HtmlHead();
            Head1.ID = "Head1";
            IParserAccessor headParser = Head1;
            System.Web.UI.HtmlControls.HtmlMeta metaCharset = new System.Web.UI.HtmlControls.HtmlMeta();
            metaCharset.Attributes.Add("charset", @"utf-8");
            headParser.AddParsedSubObject(metaCharset);
            System.Web.UI.HtmlControls.HtmlMeta metaCompatible = new System.Web.UI.HtmlControls.HtmlMeta();
            metaCompatible.Attributes.Add("http-equiv", @"X-UA-Compatible");
            metaCompatible.Content = "IE=edge,chrome=1";
            headParser.AddParsedSubObject(metaCompatible);
            System.Web.UI.HtmlControls.HtmlMeta metaPragma = new System.Web.UI.HtmlControls.HtmlMeta();
            metaPragma.Attributes.Add("http-equiv", @"pragma");
            metaPragma.Content = "no-cache";
            headParser.AddParsedSubObject(metaPragma);
            System.Web.UI.HtmlControls.HtmlMeta metaCacheControl = new System.Web.UI.HtmlControls.HtmlMeta();
            metaCacheControl.Attributes.Add("http-equiv", @"Cache-Control");
            metaCacheControl.Content = "no-cache, must-revalidate";
            headParser.AddParsedSubObject(metaCacheControl);
            System.Web.UI.HtmlControls.HtmlMeta metaExpires = new System.Web.UI.HtmlControls.HtmlMeta();
            metaExpires.Attributes.Add("http-equiv", @"expires");
            metaExpires.Content = "-1";
            headParser.AddParsedSubObject(metaExpires);
            // Links and forms open in the current frame rather than a new window.
            headParser.AddParsedSubObject(new LiteralControl("\r\n    <base target=\"_self\" />\r\n    "));
            System.Web.UI.HtmlControls.HtmlTitle title = new System.Web.UI.HtmlControls.HtmlTitle();
            IParserAccessor titleParser = title;
            titleParser.AddParsedSubObject(new LiteralControl(@"智能识别"));
            headParser.AddParsedSubObject(title);
            System.Web.UI.HtmlControls.HtmlLink voucherCss = new System.Web.UI.HtmlControls.HtmlLink();
            voucherCss.Attributes.Add("type", @"text/css");
            voucherCss.Attributes.Add("rel", @"stylesheet");
            voucherCss.Href = "../../UFControls/Ufida/voucher/common.css";
            headParser.AddParsedSubObject(voucherCss);
            System.Web.UI.HtmlControls.HtmlLink commonCss = new System.Web.UI.HtmlControls.HtmlLink();
            commonCss.Attributes.Add("type", @"text/css");
            commonCss.Attributes.Add("rel", @"Stylesheet");
            commonCss.Href = "../../BAPView/style/Ufida/Common.css";
            headParser.AddParsedSubObject(commonCss);
            System.Web.UI.HtmlControls.HtmlLink buttonCss = new System.Web.UI.HtmlControls.HtmlLink();
            buttonCss.Attributes.Add("type", @"text/css");
            buttonCss.Attributes.Add("rel", @"Stylesheet");
            buttonCss.Href = "../../css/common/t-btn.css";
            headParser.AddParsedSubObject(buttonCss);
            System.Web.UI.HtmlControls.HtmlLink attachmentsCss = new System.Web.UI.HtmlControls.HtmlLink();
            attachmentsCss.Attributes.Add("type", @"text/css");
            attachmentsCss.Attributes.Add("rel", @"Stylesheet");
            attachmentsCss.Href = "../../CommonPage/VoucherExt/attachments.css";
            headParser.AddParsedSubObject(attachmentsCss);
            // Resource slices are consecutive and must not overlap: head 0–1193, empty-data
            // template 1193–1618 (425), second page view 1618–2692 (1074), form tail 2692–3072
            // (380). Editing one length shifts every later offset.
            headParser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 1193, true));

            GridView1 = new System.Web.UI.WebControls.GridView();
            GridView1.ApplyStyleSheetSkin(this);
            GridView1.EmptyDataTemplate = new System.Web.UI.CompiledTemplateBuilder(new BuildTemplateMethod(BuildEmptyDataTemplate));
            GridView1.ID = "GridView1";
            GridView1.HeaderStyle.CssClass = "headerRowStyle";
            GridView1.RowStyle.CssClass = "rowStyle";
            GridView1.EmptyDataRowStyle.CssClass = "rowStyle";
            GridView1.AlternatingRowStyle.CssClass = "alternatingRowStyle";
            GridView1.EmptyDataRowStyle.Height = new System.Web.UI.WebControls.Unit(220d, System.Web.UI.WebControls.UnitType.Pixel);
            GridView1.AutoGenerateColumns = false;
            GridView1.PageSize = 10;
            // The ID column is declared as the row key, matching the ID used by the preview link
            // and the delete button.
            GridView1.DataKeyNames = new string[]{"ID"};
            // With paging off, the GridView ignores PageSize and renders every bound row. The
            // 480px scrolling panel around it keeps long lists in view.
            GridView1.AllowPaging = false;
            // The header row still shows when there is no data, and the empty-data template fills
            // the 220px empty row beneath it.
            GridView1.ShowHeaderWhenEmpty = true;
            GridView1.HeaderStyle.Height = new System.Web.UI.WebControls.Unit(30d, System.Web.UI.WebControls.UnitType.Pixel);
            GridView1.RowStyle.Height = new System.Web.UI.WebControls.Unit(30d, System.Web.UI.WebControls.UnitType.Pixel);
            // This later assignment is the class that applies to the empty row.
            GridView1.EmptyDataRowStyle.CssClass = "rowStyle emptyRowStyle";
            {
                System.Web.UI.WebControls.TemplateField tfield = new System.Web.UI.WebControls.TemplateField();
                tfield.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new BuildTemplateMethod(BuildFileNameColumn), null);
                tfield.HeaderText = "文件名";
                tfield.HeaderStyle.CssClass = "e";
                tfield.ItemStyle.CssClass = "cellStyle";
                GridView1.Columns.Add(tfield);
            }
            {
                System.Web.UI.WebControls.TemplateField tfield = new System.Web.UI.WebControls.TemplateField();
                tfield.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new BuildTemplateMethod(BuildFileSizeColumn), null);
                tfield.HeaderText = "大小";
                tfield.HeaderStyle.CssClass = "e";
                tfield.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(85d, System.Web.UI.WebControls.UnitType.Pixel);
                tfield.ItemStyle.CssClass = "cellStyle";
                GridView1.Columns.Add(tfield);
            }
            {
                System.Web.UI.WebControls.TemplateField tfield = new System.Web.UI.WebControls.TemplateField();
                tfield.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new BuildTemplateMethod(BuildCreaterColumn), null);
                tfield.HeaderText = "上传人";
                tfield.HeaderStyle.CssClass = "e";
                tfield.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(70d, System.Web.UI.WebControls.UnitType.Pixel);
                tfield.ItemStyle.CssClass = "cellStyle";
                GridView1.Columns.Add(tfield);
            }
            {
                System.Web.UI.WebControls.BoundField tfield = new System.Web.UI.WebControls.BoundField();
                tfield.DataField = "CreateTime";
                tfield.HeaderText = "上传时间";
                tfield.HeaderStyle.CssClass = "e";
                tfield.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(120d, System.Web.UI.WebControls.UnitType.Pixel);
                tfield.ItemStyle.CssClass = "cellStyle";
                GridView1.Columns.Add(tfield);
            }
            // Post-binding work for the grid runs in GridView1_DataBound.
            GridView1.DataBound += new System.EventHandler(this.GridView1_DataBound);

            PageView1 = new Ufida.T.EAP.WebControls.PageView();
            PageView1.ApplyStyleSheetSkin(this);
            PageView1.ID = "PageView1";
            // A fixed height with vertical scrolling keeps the toolbar visible above long lists.
            PageView1.Attributes.Add("style", @"height:480px;display:block;overflow-y: scroll");
            IParserAccessor pageView1Parser = PageView1;
            pageView1Parser.AddParsedSubObject(new LiteralControl("\r\n                    <div id=\"fileListPanel\" style=\"overflow: hidden\">\r\n                        "));
            pageView1Parser.AddParsedSubObject(GridView1);
            pageView1Parser.AddParsedSubObject(new LiteralControl("\r\n                    </div>\r\n                "));

            PageView2 = new Ufida.T.EAP.WebControls.PageView();
            PageView2.ApplyStyleSheetSkin(this);
            PageView2.ID = "PageView2";
            IParserAccessor pageView2Parser = PageView2;
            pageView2Parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1618, 1074, false));

            RadMultiPage1 = new Ufida.T.EAP.WebControls.MultiPage();
            RadMultiPage1.ApplyStyleSheetSkin(this);
            RadMultiPage1.ID = "RadMultiPage1";
            // The file list (PageView1) is the view shown first.
            RadMultiPage1.SelectedIndex = 0;
            RadMultiPage1.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            IParserAccessor multiPageParser = RadMultiPage1;
            multiPageParser.AddParsedSubObject(new LiteralControl("\r\n                "));
            multiPageParser.AddParsedSubObject(PageView1);
            multiPageParser.AddParsedSubObject(new LiteralControl("\r\n                "));
            multiPageParser.AddParsedSubObject(PageView2);
            multiPageParser.AddParsedSubObject(new LiteralControl("\r\n            "));

            hfTemplateName = new System.Web.UI.WebControls.HiddenField();
            hfTemplateName.ID = "hfTemplateName";
            hfDtoProp = new System.Web.UI.WebControls.HiddenField();
            hfDtoProp.ID = "hfDtoProp";
            hfAssociateID = new System.Web.UI.WebControls.HiddenField();
            hfAssociateID.ID = "hfAssociateID";
            hfAccessState = new System.Web.UI.WebControls.HiddenField();
            hfAccessState.ID = "hfAccessState";
            hfCurrPageIndexState = new System.Web.UI.WebControls.HiddenField();
            hfCurrPageIndexState.ID = "hfCurrPageIndexState";
            hfPageCount = new System.Web.UI.WebControls.HiddenField();
            hfPageCount.ID = "hfPageCount";
            Delete = new System.Web.UI.WebControls.Button();
            Delete.ApplyStyleSheetSkin(this);
            Delete.ID = "Delete";
            // The button stays hidden. It exists so script can trigger a delete postback on it.
            Delete.Attributes.Add("Style", @"display: none");

            form1 = new System.Web.UI.HtmlControls.HtmlForm();
            form1.ID = "form1";
            form1.Attributes.Add("style", @"padding: 1px; margin: 0px");
            IParserAccessor formParser = form1;
            formParser.AddParsedSubObject(new LiteralControl("\r\n        \r\n        <div>\r\n            <div id=\"toolbarContainer\">\r\n            </div>\r\n        </div>\r\n        <div>\r\n            "));
            formParser.AddParsedSubObject(RadMultiPage1);
            formParser.AddParsedSubObject(CreateResourceBasedLiteralControl(2692, 380, false));
            formParser.AddParsedSubObject(hfTemplateName);
            formParser.AddParsedSubObject(new LiteralControl("\r\n        "));
            formParser.AddParsedSubObject(hfDtoProp);
            formParser.AddParsedSubObject(new LiteralControl("\r\n        "));
            formParser.AddParsedSubObject(hfAssociateID);
            formParser.AddParsedSubObject(new LiteralControl("\r\n        "));
            formParser.AddParsedSubObject(hfAccessState);
            formParser.AddParsedSubObject(new LiteralControl("\r\n        "));
            formParser.AddParsedSubObject(hfCurrPageIndexState);
            formParser.AddParsedSubObject(new LiteralControl("\r\n        "));
            formParser.AddParsedSubObject(hfPageCount);
            formParser.AddParsedSubObject(new LiteralControl("\r\n        "));
            formParser.AddParsedSubObject(Delete);
            // The hidden multi-file input is opened from script, and each file is checked against
            // fileSizeLimitjqfu.
            formParser.AddParsedSubObject(new LiteralControl("\r\n        <input id=\"uploadAtt\" type=\"file\" name=\"files[]\" multiple style=\"display: none\" />\r\n    "));

            IParserAccessor pageParser = this;
            pageParser.AddParsedSubObject(Head1);
            pageParser.AddParsedSubObject(form1);
            // The render delegate replaces default child rendering, so markup outside Head1 and
            // form1 is only what RenderPage writes itself.
            this.SetRenderMethodDelegate(new RenderMethod(RenderPage));
        }

        private void BuildEmptyDataTemplate(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1193, 425, false));
        }

        private void BuildFileNameColumn(Control container)
        {
            // Five static strings interleave with four bound strings in the order static0, bound0,
            // static1, … bound3, static4. BindFileName must set exactly indices 0–3 to fill the
            // title attribute, the two previewEven arguments and the link text.
            DataBoundLiteralControl fileNameLiteral = new System.Web.UI.DataBoundLiteralControl(5, 4);
            fileNameLiteral.TemplateControl = this;
            fileNameLiteral.SetStaticString(0, "\r\n                                        <div class=\"fileNameTxt txtformat\" title='");
            // The ID and file name become single-quoted JavaScript arguments inside a
            // double-quoted HTML attribute, so both quote kinds in the data matter here.
            fileNameLiteral.SetStaticString(1, "'>\r\n                                            <a href=\"javascript:void(0)\" onclick=\"previewEven('");
            fileNameLiteral.SetStaticString(2, @"','");
            fileNameLiteral.SetStaticString(3, "')\">  ");
            fileNameLiteral.SetStaticString(4, "</a>\r\n                                        </div>\r\n                                        ");
            fileNameLiteral.DataBinding += new System.EventHandler(this.BindFileName);

            LinkButton rowDelBtn = new LinkButton();
            rowDelBtn.TemplateControl = this;
            rowDelBtn.ApplyStyleSheetSkin(this);
            rowDelBtn.ID = "rowDelBtn";
            rowDelBtn.Attributes.Add("title", @"删除");
            // Returning false stops the default postback on a plain click. The client toolbar
            // handler decides what happens next and reads the row through this element.
            rowDelBtn.OnClientClick = "ToolbarClicked('DeleteS',this);return false;";
            rowDelBtn.CssClass = "ticon ticon-delete rowAction";
            rowDelBtn.DataBinding += new System.EventHandler(this.BindDeleteButton);
            rowDelBtn.Click += new EventHandler(this.DeleteButton_Click);

            IParserAccessor parser = container;
            parser.AddParsedSubObject(fileNameLiteral);
            parser.AddParsedSubObject(rowDelBtn);
            parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
        }

        private void BuildFileSizeColumn(Control container)
        {
            // Two static strings wrap one bound string, the formatted size.
            DataBoundLiteralControl fileSizeLiteral = new System.Web.UI.DataBoundLiteralControl(2, 1);
            fileSizeLiteral.TemplateControl = this;
            fileSizeLiteral.SetStaticString(0, "\r\n                                        <div>\r\n                                            ");
            fileSizeLiteral.SetStaticString(1, "\r\n                                        </div>\r\n                                    ");
            fileSizeLiteral.DataBinding += new System.EventHandler(this.BindFileSize);
            IParserAccessor parser = container;
            parser.AddParsedSubObject(fileSizeLiteral);
        }

        private void BuildCreaterColumn(Control container)
        {
            // Three static strings and two bound strings: the uploader goes once into the title
            // attribute and once as visible text.
            DataBoundLiteralControl createrLiteral = new System.Web.UI.DataBoundLiteralControl(3, 2);
            createrLiteral.TemplateControl = this;
            createrLiteral.SetStaticString(0, "\r\n                                        <div title='");
            createrLiteral.SetStaticString(1, "' style=\"width: 70px;\" class=\"txtformat\">\r\n                                            ");
            createrLiteral.SetStaticString(2, "\r\n                                        </div>\r\n                                    ");
            createrLiteral.DataBinding += new System.EventHandler(this.BindCreater);
            IParserAccessor parser = container;
            parser.AddParsedSubObject(createrLiteral);
        }

        private string EvalEncoded(string field)
        {
            // Eval returns the field of the current row, and calling ToString on a null result
            // throws NullReferenceException. The text is passed through HtmlEncode before it goes
            // into markup.
            return Convert.ToString(HttpInterceptor.HtmlEncode(Eval(field).ToString()), CultureInfo.CurrentCulture);
        }

        public void BindFileName(object sender, EventArgs e)
        {
            DataBoundLiteralControl literal = (DataBoundLiteralControl)sender;
            literal.SetDataBoundString(0, EvalEncoded("FileName"));
            literal.SetDataBoundString(1, HttpInterceptor.HtmlEncode(HttpUtility.JavaScriptStringEncode(Eval("ID").ToString())));
            literal.SetDataBoundString(2, HttpInterceptor.HtmlEncode(HttpUtility.JavaScriptStringEncode(Eval("FileName").ToString())));
            literal.SetDataBoundString(3, EvalEncoded("FileName"));
        }

        public void BindDeleteButton(object sender, EventArgs e)
        {
            LinkButton button = (LinkButton)sender;
            // The row's ID travels in CommandName, which is how the delete handler knows which
            // attachment to remove.
            button.CommandName = EvalEncoded("ID");
        }

        public void BindFileSize(object sender, EventArgs e)
        {
            DataBoundLiteralControl literal = (DataBoundLiteralControl)sender;
            // The stored size is parsed as a double using the current culture, so a value that is
            // not numeric in that culture throws FormatException and fails the row bind.
            // BytesConvert then turns the byte count into display text.
            double size = double.Parse(HttpInterceptor.HtmlEncode(Eval("FileSize").ToString()));
            literal.SetDataBoundString(0, Convert.ToString(BytesConvert(size), CultureInfo.CurrentCulture));
        }

        public void BindCreater(object sender, EventArgs e)
        {
            DataBoundLiteralControl literal = (DataBoundLiteralControl)sender;
            literal.SetDataBoundString(0, EvalEncoded("Creater"));
            literal.SetDataBoundString(1, EvalEncoded("Creater"));
        }

        private static void WriteScriptVariable(HtmlTextWriter writer, string name, string value)
        {
            // Only the value is encoded and quoted. The name is written as is, so callers pass
            // fixed identifiers only.
            writer.Write("    var " + name + " = \"" + HttpInterceptor.HtmlEncode(value) + "\";\r\n");
        }

        private void RenderPage(HtmlTextWriter writer, Control container)
        {
            writer.Write("\r\n<!DOCTYPE html>\r\n<html>\r\n");
            // Controls[0] is Head1 and Controls[1] is form1, in the order they were added at the
            // end of BuildControlTree. Adding a page-level control before them changes which one
            // renders here.
            container.Controls[0].RenderControl(writer);
            writer.Write("\r\n<script>\r\n");
            WriteScriptVariable(writer, "templateName", templateName);
            WriteScriptVariable(writer, "customerId", customerId);
            WriteScriptVariable(writer, "dtoProp", dtoProp);
            WriteScriptVariable(writer, "associateID", associateID);
            WriteScriptVariable(writer, "accessState", accessState);
            // The display limit gets a " MB" suffix, while fileSizeLimitjqfu below carries the
            // bare number for the upload script. With MaxSize 10 this gives "10 MB" and "10".
            writer.Write("    var fileSizeLimit = \"" + HttpInterceptor.HtmlEncode(MaxSize.ToString()) + " MB\";\r\n");
            WriteScriptVariable(writer, "fileSizeLimitjqfu", MaxSize.ToString());
            // Written as a bare boolean literal, not a string, so the script can test it directly.
            writer.Write("    var disabled =" + (ReadOnly ? "true" : "false") + ";\r\n");
            WriteScriptVariable(writer, "dir", dir);
            // Policy, access key id, signature, upload URL and STS token are the signed
            // storage-upload parameters that the browser sends along with each file.
            WriteScriptVariable(writer, "policy", policy);
            WriteScriptVariable(writer, "ossAccessKeyId", aliaccessid);
            WriteScriptVariable(writer, "signature", signature);
            WriteScriptVariable(writer, "uploadurl", uploadurl);
            writer.Write("    var stsToken =\"" + HttpInterceptor.HtmlEncode(stsToken) + "\";\r\n    \r\n</script>\r\n<body>\r\n    ");
            container.Controls[1].RenderControl(writer);
            // The last resource slice starts at 3072, where the form-level slice ends (2692 +
            // 380), and runs 342 characters to close the document after the form.
            this.WriteUTF8ResourceString(writer, 3072, 342, true);
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // The string resource pointer has to be set before BuildControlTree, because every
            // resource-based literal it creates reads its text from that pointer by offset.
            this.SetStringResourcePointer(stringResource, 0);
            this.BuildControlTree();
            this.AddWrappedFileDependencies(fileDependencies);
            // Request validation is turned off for this page, so posted values reach the code
            // without ASP.NET's built-in markup check.
            // this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }

        public override int GetTypeHashCode()
        {
            // Fixed hash identifying this page type to the framework's view-state and type checks.
            return 1172968968;
        }

        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
