/*
 * Builds the ASP.NET Web Forms control tree and markup for a report data import page. The page has
 * a panel holding a label, a file upload box and a hidden import button, surrounded by year, month
 * or quarter, and department fields and by script includes. The constructor reads the page's
 * string resource once into static state. FrameworkInitialize points the page at that resource
 * before building the tree, because the literal control and the render methods copy markup spans
 * out of it by offset and length. Render delegates replace default child rendering: they mix
 * inherited page fields into the markup and render each child control by its index, so the order
 * in which children are added must match those indices.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using Ufida.T.SM.DTO;
using Ufida.T.SM.Interface;
using System.Data.SqlClient;
using Ufida.T.SM.DBServerOperator.Util;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using AjaxPro;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.SM.PeriodSetting.DTO;


namespace ASP
{
    public class tufo_formreport_importsingledatafile_aspx : FormReport_ImportSingleDataFile
    {
        /// <summary>
        /// Written after the months as extra entries of the month list; each name is both value and
        /// text, and none is ever preselected.
        /// </summary>
        private static readonly string[] QuarterNames = { "一季度", "二季度", "三季度", "四季度" };

        /// <summary>
        /// The static flag and resource are shared by every page instance in the app domain, so
        /// ReadStringResource runs only on the first construction and later instances reuse the
        /// cached object.
        /// </summary>
        private static bool initialized;
        private static object stringResource;

        public tufo_formreport_importsingledatafile_aspx()
        {
            AppRelativeVirtualPath = "~/TUFO/FormReport/ImportSingleDataFile.aspx";
            if (!initialized)
            {
                stringResource = ReadStringResource();
                initialized = true;
            }
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // This must come before BuildControlTree, because CreateResourceBasedLiteralControl
            // and every WriteUTF8ResourceString call read spans from this resource, counted from
            // offset zero.
            SetStringResourcePointer(stringResource, 0);
            BuildControlTree(this);
            // ValidateRequestMode = ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }

        private void BuildControlTree(tufo_formreport_importsingledatafile_aspx page)
        {
            page.EnableEventValidation = false;
            InitializeCulture();
            IParserAccessor parser = page;
            // The page renders its children in the order they are added: doctype and html opening,
            // head, body opening, form, then the statistics script and closing tags.
            parser.AddParsedSubObject(new LiteralControl("\r\n<!DOCTYPE html>\r\n<html>\r\n"));
            parser.AddParsedSubObject(BuildHead());
            parser.AddParsedSubObject(new LiteralControl("\r\n<body style=\"background-color: #F9F9F9\">\r\n    "));
            parser.AddParsedSubObject(BuildForm());
            parser.AddParsedSubObject(new LiteralControl("\r\n   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>\r\n</body>\r\n</html>\r\n"));
        }

        private HtmlHead BuildHead()
        {
            HtmlHead head = new HtmlHead("head");
            Head1 = head;
            head.ID = "Head1";

            HtmlMeta meta = new HtmlMeta();
            ((IAttributeAccessor)meta).SetAttribute("charset", "utf-8");

            HtmlTitle title = new HtmlTitle();
            // The title gets its text from this delegate, so pageTitle is read at render time and
            // a value assigned during load or event handling still appears.
            title.SetRenderMethodDelegate(RenderTitle);

            IParserAccessor parser = head;
            parser.AddParsedSubObject(meta);
            parser.AddParsedSubObject(new LiteralControl("\r\n    <base target=\"_self\" />\r\n    "));
            parser.AddParsedSubObject(title);
            // The resource spans used across the page chain end to end: this one covers 0 to 1112,
            // and the later spans continue from there (1112+298=1410, 1410+939=2349, and so on up
            // to 6165+395=6560).
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 1112, false));
            return head;
        }

        private void RenderTitle(HtmlTextWriter writer, Control container)
        {
            writer.Write("\r\n        ");
            writer.Write(pageTitle);
        }

        private HtmlForm BuildForm()
        {
            HtmlForm form = new HtmlForm();
            form1 = form;
            form.ID = "form1";
            IParserAccessor parser = form;
            // The panel is the form's only child, which is why RenderForm reaches it as
            // Controls[0].
            parser.AddParsedSubObject(BuildPanel());
            form.SetRenderMethodDelegate(RenderForm);
            return form;
        }

        private Panel BuildPanel()
        {
            Panel panel = new Panel();
            Panel1 = panel;
            // The skin is applied before the explicit assignments below, so those assignments take
            // precedence over skin values.
            panel.ApplyStyleSheetSkin(this);
            panel.ID = "Panel1";
            panel.Height = new Unit(200d, UnitType.Pixel);
            panel.Width = new Unit(400d, UnitType.Pixel);
            panel.HorizontalAlign = HorizontalAlign.NotSet;
            panel.ScrollBars = ScrollBars.None;

            Label label = new Label();
            Label1 = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "Label1";
            label.Text = "";

            FileUpload upload = new FileUpload();
            UploadTemplate = upload;
            upload.ApplyStyleSheetSkin(this);
            upload.ID = "UploadTemplate";
            ((IAttributeAccessor)upload).SetAttribute("onkeydown", "event.returnValue=false;");
            upload.AccessKey = "U";
            upload.Height = new Unit(22d, UnitType.Pixel);
            upload.Width = new Unit(280d, UnitType.Pixel);

            Button button = new Button();
            Button1 = button;
            button.ApplyStyleSheetSkin(this);
            button.ID = "Button1";
            // The button is hidden by its inline style, and when it is triggered checkForm must
            // return true or the postback to Button1_Click is cancelled on the client.
            button.OnClientClick = "return checkForm()";
            ((IAttributeAccessor)button).SetAttribute("style", "display:none;");
            button.CssClass = "btn_normal";
            button.Text = "导入";
            button.Click += Button1_Click;

            IParserAccessor parser = panel;
            // The add order fixes the indices RenderPanel relies on: 0 is the label, 1 the upload
            // box, 2 the button.
            parser.AddParsedSubObject(label);
            parser.AddParsedSubObject(upload);
            parser.AddParsedSubObject(button);
            panel.SetRenderMethodDelegate(RenderPanel);
            return panel;
        }

        /// <summary>
        /// Convert.ToString turns a null object into an empty string, and the result has quotes,
        /// ampersands and angle brackets escaped before it goes into an attribute value.
        /// </summary>
        private static string AttributeValue(object value)
        {
            return HttpUtility.HtmlAttributeEncode(Convert.ToString(value));
        }

        /// <summary>
        /// For example, WriteOption(writer, "3", true, 48, 52, 48) writes a newline, 48 spaces,
        /// &lt;option value="3" selected="true"&gt;, a newline, 52 spaces, 3, &lt;/option&gt;, a
        /// newline and 48 spaces; the value is written without encoding in both places.
        /// </summary>
        private static void WriteOption(HtmlTextWriter writer, string value, bool selected, int indent, int innerIndent, int closeIndent)
        {
            writer.Write("\r\n" + new string(' ', indent) + "<option value=\"");
            writer.Write(value);
            writer.Write((selected ? "\" selected=\"true\">" : "\">") + "\r\n" + new string(' ', innerIndent));
            writer.Write(value);
            writer.Write("</option>\r\n" + new string(' ', closeIndent));
        }

        /// <summary>
        /// Writes the panel's inner markup by hand around its three child controls, interleaving
        /// literal text, resource spans, localized labels from GetResourceName and page fields.
        /// </summary>
        private void RenderPanel(HtmlTextWriter writer, Control container)
        {
            writer.Write("\r\n        <div style=\"height: 10px; margin-top: 5px; padding-left: 5px; float: left\">\r\n            ");
            container.Controls[0].RenderControl(writer);
            writer.Write("\r\n        </div>\r\n        <div>\r\n            <table width=\"100%\" border=\"0\" style=\"margin-left: 0px\">\r\n                <tr style=\"");
            // showPeriod is written unencoded into the style of the year, month and department
            // rows, so a single value shows or hides all three together.
            writer.Write(showPeriod);
            writer.Write("\" id=\"trYear\">\r\n                    <td style=\"width: 80px\" align=\"right\">\r\n                        ");
            writer.Write(GetResourceName("FPTitle065"));
            writer.Write("：\r\n                    </td>\r\n                    <td>\r\n                        <select id=\"year\" name=\"year\" style=\"width: 120px;\" onchange=\"onYearComboClickHandler(this.value)\">\r\n                            ");
            // Years come from the first column of YearTable, and years below enableYear are left
            // out; Convert.ToInt32 throws if a cell is not numeric.
            foreach (DataRow row in YearTable.Rows)
            {
                string year = row[0].ToString();
                if (Convert.ToInt32(year) >= enableYear)
                {
                    WriteOption(writer, year, curYear == year, 28, 32, 28);
                }
            }
            writer.Write("\r\n                        </select>\r\n                    </td>\r\n                </tr>\r\n                <tr style=\"");
            writer.Write(showPeriod);
            writer.Write("\" id=\"trMonth\">\r\n                    <td style=\"width: 80px\" align=\"right\">\r\n                        ");
            writer.Write(GetResourceName("FPTitle066"));
            writer.Write("：\r\n                    </td>\r\n                    <td>\r\n                        <select id=\"month\" name=\"month\" style=\"width: 120px\">\r\n                            ");
            // Both values are compared as strings, and only when the current year is the enable
            // year are earlier months skipped: with enableMonth 4 in that year, periods 1 to 3 are
            // dropped, while in any other year every period is listed.
            bool isEnableYear = curYear.ToString() == enableYear.ToString();
            foreach (PeriodDTO period in MonthDtoList)
            {
                if (!isEnableYear || period.CurrentPeriod >= enableMonth)
                {
                    string month = period.CurrentPeriod.ToString();
                    WriteOption(writer, month, curMonth == month, 48, 52, 48);
                }
            }
            foreach (string quarter in QuarterNames)
            {
                WriteOption(writer, quarter, false, 41, 45, 36);
            }
            writer.Write("\r\n                        </select>\r\n                    </td>\r\n                </tr>\r\n                <tr style=\"");
            writer.Write(showPeriod);
            writer.Write("\" id=\"trDeptname\">\r\n                    <td style=\"width: 80px\" align=\"right\">\r\n                        ");
            writer.Write(GetResourceName("FPTitle067"));
            writer.Write("：\r\n                    </td>\r\n                    <td>\r\n                        <input type=\"text\" name=\"deptname\" id=\"deptname\" maxlength=\"30\" value=\"");
            writer.Write(AttributeValue(companyName));
            WriteUTF8ResourceString(writer, 1112, 298, true);
            // The upload box is rendered between two resource spans, and the department value and
            // localized text fill the gaps around it.
            container.Controls[1].RenderControl(writer);
            WriteUTF8ResourceString(writer, 1410, 939, true);
            writer.Write(GetResourceName("FP0197"));
            writer.Write("\" />\r\n                        ");
            container.Controls[2].RenderControl(writer);
            writer.Write("\r\n                        <input type=\"button\" id=\"Button2\" ");
            // IsShowExcel is written raw inside the Button2 tag straight after its id, so it must
            // hold attribute text; IsShowXml is used the same way for the submit input below.
            writer.Write(IsShowExcel);
            WriteUTF8ResourceString(writer, 2349, 262, true);
            writer.Write(GetResourceName("FPCommon04"));
            writer.Write("\" />\r\n                        <input type=\"submit\" ");
            writer.Write(IsShowXml);
            WriteUTF8ResourceString(writer, 2611, 275, true);
            writer.Write(GetResourceName("FPCommon04"));
            writer.Write("\" />\r\n                    </div>\r\n                    <div id=\"ClosebtnDIV\" style=\"display: inline;\">\r\n                        <input id=\"btnCancel\" type=\"button\" value=\"");
            writer.Write(GetResourceName("FP0160"));
            writer.Write("\" tooltip=\"");
            writer.Write(GetResourceName("FP0160"));
            WriteUTF8ResourceString(writer, 2886, 450, true);
            // cellName is attribute-encoded separately at each of its three places in this markup.
            writer.Write(AttributeValue(cellName));
            writer.Write("\" name=\"");
            writer.Write(AttributeValue(cellName));
            WriteUTF8ResourceString(writer, 3336, 422, true);
            writer.Write(AttributeValue(cellName));
            WriteUTF8ResourceString(writer, 3758, 463, true);
        }

        /// <summary>
        /// Renders the form around its single panel child and adds the script includes, hidden
        /// fields and inline script that the client code works with.
        /// </summary>
        private void RenderForm(HtmlTextWriter writer, Control container)
        {
            writer.Write("\r\n        ");
            container.Controls[0].RenderControl(writer);
            WriteUTF8ResourceString(writer, 4221, 411, true);
            // onload is written without encoding into the markup that comes just before it.
            writer.Write(onload);
            writer.Write("\"\"></script>\r\n    <script type=\"text/javascript\" language=\"javascript\" src=\"js/cellTOBillOne.js\"></script>\r\n    <script type=\"text/javascript\" language=\"javascript\" src=\"kendo/js/jquery.min.js\"></script>\r\n    <script src=\"");
            writer.Write(billOneJsPath);
            writer.Write("\"></script>  \r\n    <script type=\"text/javascript\" language=\"javascript\" src=\"");
            writer.Write(billOneHelperJsPath);
            writer.Write("\"\"></script>  \r\n    <script type=\"text/javascript\" language=\"javascript\" src=\"ReportConfig.ashx?");
            // Builds the ReportConfig.ashx query string, with OperateTypeParaName as the parameter
            // name, the current operator type as its value, and the current subsystem as SubSysId.
            writer.Write(OperateTypeParaName);
            writer.Write("=");
            writer.Write(CurrentOperatorType.ToString());
            writer.Write("&SubSysId=");
            writer.Write(CurrentSubSys.ToString());
            writer.Write("\"></script>\r\n    <script src=\"");
            writer.Write(windowbaseJsPath);
            writer.Write("\"></script>\r\n    <script src=\"");
            writer.Write(pageCommonJsPath);
            writer.Write("\"></script>\r\n\r\n    <script src=\"");
            writer.Write(importJsPath);
            // These hidden inputs post opFlag, the subsystem, the template id and the update id
            // back with the form, and step2 is always sent as 1.
            writer.Write("\"></script>\r\n    <script language=\"javascript\" type=\"text/javascript\" src=\"../../js/MessageBox.js\"></script>\r\n    <input name=\"Flag\" id=\"Flag\" type=\"hidden\" value=\"");
            writer.Write(opFlag);
            writer.Write("\" />\r\n    <input name=\"currentSubSysId\" id=\"currentSubSysId\" type=\"hidden\" value=\"");
            writer.Write(CurrentSubSys.ToString());
            writer.Write("\" />\r\n    <input name=\"templateId\" id=\"templateId\" type=\"hidden\" value=\"");
            writer.Write(AttributeValue(templateTypeId));
            writer.Write("\" />\r\n    <input name=\"updateId\" id=\"updateId\" type=\"hidden\" value=\"");
            writer.Write(AttributeValue(UpdateId));
            writer.Write("\" />\r\n    <input name=\"step2\" id=\"step2\" type=\"hidden\" value=\"1\" />\r\n\r\n    <script language=\"javascript\" type=\"text/javascript\">\r\n        ");
            // clientScript, resultJS and onBillOneLoadOk are emitted verbatim, in this order,
            // inside one script block.
            writer.Write(clientScript);
            writer.Write("\r\n        ");
            writer.Write(resultJS);
            writer.Write("\r\n        ");
            writer.Write(onBillOneLoadOk);
            writer.Write("\r\n    </script>\r\n\r\n    ");
            writer.Write(importScript);
            WriteUTF8ResourceString(writer, 4632, 1533, false);
            // Here cellName lands inside script rather than an HTML attribute, so it is
            // JavaScript-string encoded instead.
            writer.Write(HttpUtility.JavaScriptStringEncode(cellName));
            // This last span ends the page markup at resource offset 6560.
            WriteUTF8ResourceString(writer, 6165, 395, true);
        }
    }
}
