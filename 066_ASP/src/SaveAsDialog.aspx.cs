/*
 * Builds the control tree of a save-as dialog for print templates in code, then renders it around
 * fixed page text held in a shared string resource. The constructor loads that resource once into
 * static fields. FrameworkInitialize then points the page at the resource and calls
 * BuildControlTree, which adds the head and the form as the page's first two children and installs
 * RenderPage as the render delegate. The Build methods nest: BuildForm calls BuildTemplateTypeList
 * and BuildMainDiv, and BuildMainDiv calls BuildSysDiv, with each storing the controls it creates
 * in fields. RenderPage writes the outer markup, renders the two children by position, and
 * interleaves resource slices with the request's vouchername value, encoded once for HTML and once
 * for JavaScript.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.CodeBehind;
using Ufida.T.CodeBehind.Controller;
using Ufida.T.CodeBehind.Model;
using Ufida.T.DB.MetaData;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.DataAccess;
using Ufida.T.EAP.PlatformFoundation.ExceptionHandling;
using Ufida.T.EAP.PlatformFoundation.WebUI.WebControls;
using Ufida.T.EAP.WebFoundation;
using Ufida.T.EAP.Print.Controller.CodeBehind;
using Ufida.T.EAP.Print.Model;
using Ufida.T.Persistence;
using Ufida.T.Persistence.Interface;
using Ufida.T.SourceControl;
using Ufida.T.SM.IapplicationBase;
using Ufida.T.SM.BOQuery;
using Ufida.T.EAP.MetaData.App;
using Ufida.T.SM.IuObject;
using Ufida.T.SM.IuObject.Filter;
using Ufida.T.SM.IuObject.Query;
using Ufida.T.SM.BizRoleElement.ModelImp;
using Ufida.T.Print.Model;
using Ufida.T.PRM.DotNet.ControllerImp;


namespace ASP
{
    public class commonpage_printservices_saveasdialog_aspx : Ufida.T.EAP.Print.Controller.CodeBehind.printservices_SaveAsDialog, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Every validator on the page shows this image as its content. The path climbs two folders
        /// from ~/CommonPage/printservices/ to the site root.
        /// </summary>
        private const string AlarmImage = "../../App_Themes/Ufida/images/alarm.gif";

        protected Label importmes;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label_title;
        protected CustomValidator CustomValidator4;
        protected Label Labdescribe;
        protected HtmlGenericControl markName;
        protected CustomValidator CustomValidator2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected CustomValidator CustomValidator1;
        protected CustomValidator CustomValidator3;
        protected HtmlForm form1;

        /// <summary>
        /// Set after the first constructor call, so later page instances reuse stringResource
        /// instead of reading it again. Both fields are static, so every request to this page
        /// shares the same value.
        /// </summary>
        private static bool initialized;
        private static object stringResource;

        public commonpage_printservices_saveasdialog_aspx()
        {
            AppRelativeVirtualPath = "~/CommonPage/printservices/SaveAsDialog.aspx";
            if (!initialized)
            {
                stringResource = ReadStringResource();
                initialized = true;
            }
        }

        /// <summary>
        /// Runs once per page instance before Init, so the tree and its fields exist before any
        /// lifecycle event or handler touches them.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // This must run before BuildControlTree, because BuildHead calls
            // CreateResourceBasedLiteralControl, which reads from the resource set here, and
            // RenderPage later writes further slices of it.
            SetStringResourcePointer(stringResource, 0);
            BuildControlTree();
            // Request validation is off for this page, so posted title and description text
            // reaches the server without the usual markup check. Any place that echoes them back
            // must encode them itself.
            // ValidateRequestMode = ValidateRequestMode.Disabled; Mono's System.Web has no such member, and web.config's <pages validateRequest="false"> turns request validation off already
        }

        /// <summary>
        /// Attaches a child the way the page parser would, so a LiteralControl added to an
        /// HtmlTitle becomes the title text.
        /// </summary>
        private static void Add(Control parent, object child)
        {
            ((IParserAccessor)parent).AddParsedSubObject(child);
        }

        private void BuildControlTree()
        {
            // With view state off, nothing set on these controls is carried across a postback in
            // view state, so every request rebuilds the tree with the defaults below. With event
            // validation off, posted values are not checked against the values that were rendered.
            EnableViewState = false;
            EnableEventValidation = false;
            InitializeCulture();
            // Order matters here. RenderPage renders Controls[0] right after the html tag and
            // Controls[1] inside the body, so swapping these two calls would put the form before
            // the body and the head inside it.
            Add(this, BuildHead());
            Add(this, BuildForm());
            // Replaces normal child rendering, so only what RenderPage writes reaches the
            // response.
            SetRenderMethodDelegate(RenderPage);
        }

        private HtmlHead BuildHead()
        {
            HtmlHead head = new HtmlHead("head");

            HtmlMeta charset = new HtmlMeta();
            charset.Attributes["charset"] = "utf-8";
            Add(head, charset);

            HtmlTitle title = new HtmlTitle();
            Add(title, new LiteralControl("模板另存为"));
            Add(head, title);

            // The base target of _self keeps links and form posts inside the dialog's own window.
            Add(head, new LiteralControl("\r\n    <style type=\"text/css\">\r\n        IMG {\r\n            margin-right: 5px;\r\n        }\r\n    </style>\r\n    <base target=\"_self\" />\r\n    "));

            HtmlMeta pragma = new HtmlMeta();
            pragma.Attributes["http-equiv"] = "pragma";
            // Asks the browser not to reuse a cached copy, so each opening of the dialog fetches
            // the page again.
            pragma.Content = "no-cache";
            Add(head, pragma);

            HtmlLink style = new HtmlLink();
            style.Attributes["rel"] = "stylesheet";
            style.Attributes["type"] = "text/css";
            style.Href = "css/style.css";
            Add(head, style);

            // Adds the resource slice that starts at offset 0 and is 1794 long. RenderPage picks
            // up at offset 1794.
            Add(head, CreateResourceBasedLiteralControl(0, 1794, false));
            return head;
        }

        private HtmlForm BuildForm()
        {
            form1 = new HtmlForm();
            form1.ID = "form1";
            Add(form1, new LiteralControl("\r\n        "));

            importmes = new Label();
            importmes.ApplyStyleSheetSkin(this);
            importmes.ID = "importmes";
            importmes.Text = " ";
            importmes.Attributes["Style"] = "vertical-align: top; width: 100%";
            Add(form1, importmes);
            Add(form1, new LiteralControl("\r\n        "));

            RequiredFieldValidator1 = new RequiredFieldValidator();
            RequiredFieldValidator1.ApplyStyleSheetSkin(this);
            RequiredFieldValidator1.ID = "RequiredFieldValidator1";
            // Validators find their target by ID in the naming container when they validate or
            // render, so title_txt can be created after this one. Renaming an input means updating
            // every ControlToValidate string that names it; title_txt is named by three
            // validators.
            RequiredFieldValidator1.ControlToValidate = "title_txt";
            RequiredFieldValidator1.ErrorMessage = "";
            RequiredFieldValidator1.ToolTip = "模板标题必填";
            // Dynamic display reserves no space while the input is valid. With an empty
            // ErrorMessage, the alarm image child is what appears, and the ToolTip carries the
            // text.
            RequiredFieldValidator1.Display = ValidatorDisplay.Dynamic;
            Add(RequiredFieldValidator1, new LiteralControl("<IMG alt='' src=\"" + AlarmImage + "\" />\r\n        "));
            Add(form1, RequiredFieldValidator1);
            Add(form1, new LiteralControl("\r\n        <br />\r\n        <table>\r\n            <tr>\r\n                <td><span style=\"color: #ff0000\">*</span>\r\n                    "));

            Label_title = new Label();
            Label_title.ApplyStyleSheetSkin(this);
            Label_title.ID = "Label_title";
            Label_title.Text = "模板名称：";
            Label_title.Font.Bold = true;
            Add(form1, Label_title);
            Add(form1, new LiteralControl("</td>\r\n                <td>\r\n                    "));

            title_txt = new HtmlInputText();
            title_txt.ID = "title_txt";
            title_txt.Attributes["type"] = "text";
            // Rendered as the maxlength attribute, so the browser stops typing at 20 characters.
            // BuildSysDiv sets the same cap on name_txt.
            title_txt.MaxLength = 20;
            title_txt.Attributes["style"] = "width: 350px;";
            Add(form1, title_txt);
            Add(form1, new LiteralControl("</td>\r\n            </tr>\r\n            <tr>\r\n                <td></td>\r\n                <td>\r\n                    "));

            CustomValidator4 = new CustomValidator();
            CustomValidator4.ApplyStyleSheetSkin(this);
            CustomValidator4.ID = "CustomValidator4";
            // Names a script function that the browser calls. The server control itself sets no
            // length rule; the 200-character limit exists only in the message text.
            CustomValidator4.ClientValidationFunction = "checkdescribeLength";
            CustomValidator4.ControlToValidate = "describe";
            CustomValidator4.ErrorMessage = "请您输入的模板描述不要超过200个字！";
            CustomValidator4.ToolTip = "请您输入的模板描述不要超过200个字！";
            CustomValidator4.Display = ValidatorDisplay.Dynamic;
            Add(CustomValidator4, new LiteralControl("<IMG alt=\"\" src=\"" + AlarmImage + "\" />"));
            Add(form1, CustomValidator4);
            Add(form1, new LiteralControl("</td>\r\n            </tr>\r\n            <tr style=\"vertical-align: top\">\r\n                <td><span style=\"color: #ff0000; display:none\" id=\"spandesc\" >*</span>  \r\n                    "));

            Labdescribe = new Label();
            Labdescribe.ApplyStyleSheetSkin(this);
            Labdescribe.ID = "Labdescribe";
            Labdescribe.Text = "模板描述：";
            Labdescribe.Attributes["Style"] = "vertical-align: top";
            Labdescribe.Font.Bold = true;
            Add(form1, Labdescribe);
            Add(form1, new LiteralControl("</td>\r\n                <td>\r\n\r\n                    "));

            describe = new HtmlTextArea();
            describe.ID = "describe";
            describe.Attributes["style"] = "width: 350px; height: 250px;";
            // describe_TextChanged runs when the pointer leaves the text area, not on each
            // keystroke.
            describe.Attributes["onmouseout"] = "describe_TextChanged();";
            Add(describe, new LiteralControl("\r\n"));
            Add(form1, describe);
            Add(form1, new LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td>\r\n                    "));

            hiddescribe = new HiddenField();
            hiddescribe.ID = "hiddescribe";
            Add(form1, hiddescribe);
            Add(form1, new LiteralControl("\r\n                </td>\r\n                <td>\r\n                    "));

            Add(form1, BuildTemplateTypeList());
            Add(form1, new LiteralControl("</td>\r\n            </tr>\r\n        </table>\r\n        <div style=\"position: absolute; bottom: 10px; right: 60px;\">\r\n            "));

            ok_btn = new HtmlInputSubmit();
            ok_btn.ID = "ok_btn";
            ok_btn.Attributes["type"] = "submit";
            ok_btn.Attributes["class"] = "btn_normal big";
            ok_btn.Value = "确定";
            Add(form1, ok_btn);
            // A second OK button, hidden, written as plain markup rather than as a server control,
            // so no field refers to it. Its click runs CheckClientValidate first and calls
            // renameOperation only when that returns true.
            Add(form1, new LiteralControl("\r\n           \r\n            <input id=\"btn_rename\" type=\"button\" value=\"确定\" class=\"btn_normal big\"  onclick=\"if (CheckClientValidate()) return renameOperation();\" style=\"display: none;\" />\r\n            "));

            cancel_btn = new HtmlInputButton();
            cancel_btn.ID = "cancel_btn";
            cancel_btn.Attributes["type"] = "button";
            cancel_btn.Attributes["class"] = "btn_normal big";
            cancel_btn.Value = "取消";
            // Closes the window in the browser without posting back.
            cancel_btn.Attributes["onclick"] = "window.close();";
            Add(form1, cancel_btn);
            Add(form1, new LiteralControl("\r\n        </div>\r\n        "));

            Add(form1, BuildMainDiv());
            Add(form1, new LiteralControl("\r\n    "));
            return form1;
        }

        private RadioButtonList BuildTemplateTypeList()
        {
            RBTLTemplateType = new RadioButtonList();
            RBTLTemplateType.ApplyStyleSheetSkin(this);
            RBTLTemplateType.ID = "RBTLTemplateType";
            RBTLTemplateType.RepeatDirection = RepeatDirection.Horizontal;
            // A control with Visible set to false is not rendered at all, so the browser never
            // receives these choices unless code sets Visible to true.
            RBTLTemplateType.Visible = false;
            RBTLTemplateType.Enabled = true;

            // The items set only Text, so each Value falls back to its Text. With the default
            // selection, SelectedIndex is 0 and SelectedValue is 单据模板.
            ListItem voucherItem = new ListItem();
            voucherItem.Selected = true;
            voucherItem.Text = "单据模板";
            RBTLTemplateType.Items.Add(voucherItem);

            ListItem labelItem = new ListItem();
            labelItem.Text = "标签/条码打印模板";
            RBTLTemplateType.Items.Add(labelItem);

            ListItem mobileItem = new ListItem();
            mobileItem.Text = "移动打印模板";
            RBTLTemplateType.Items.Add(mobileItem);

            return RBTLTemplateType;
        }

        /// <summary>
        /// Builds the template-number block inside theSysDiv in this order: a red asterisk, its
        /// label, two validators on name_txt, and the name_txt input.
        /// </summary>
        private HtmlGenericControl BuildSysDiv()
        {
            theSysDiv = new HtmlGenericControl("div");
            theSysDiv.ID = "theSysDiv";
            Add(theSysDiv, new LiteralControl("\r\n                &nbsp; &nbsp; "));

            markName = new HtmlGenericControl("span");
            markName.Attributes["style"] = "color: #ff0000";
            markName.ID = "markName";
            Add(markName, new LiteralControl("*"));
            Add(theSysDiv, markName);

            label_name = new Label();
            label_name.ApplyStyleSheetSkin(this);
            label_name.ID = "label_name";
            label_name.Text = "模板编号:";
            Add(theSysDiv, label_name);

            CustomValidator2 = new CustomValidator();
            CustomValidator2.ApplyStyleSheetSkin(this);
            CustomValidator2.ID = "CustomValidator2";
            CustomValidator2.ClientValidationFunction = "checkName";
            // This custom check and RequiredFieldValidator2 both watch name_txt. ValidateEmptyText
            // is left at its default, so checkName runs only when the box has text, and an empty
            // box is reported by the required validator.
            CustomValidator2.ControlToValidate = "name_txt";
            CustomValidator2.Display = ValidatorDisplay.Dynamic;
            Add(CustomValidator2, new LiteralControl("<IMG alt=\"模板英名名称重复！\" src=\"" + AlarmImage + "\" />"));
            Add(theSysDiv, CustomValidator2);

            RequiredFieldValidator2 = new RequiredFieldValidator();
            RequiredFieldValidator2.ApplyStyleSheetSkin(this);
            RequiredFieldValidator2.ID = "RequiredFieldValidator2";
            RequiredFieldValidator2.ControlToValidate = "name_txt";
            RequiredFieldValidator2.Display = ValidatorDisplay.Dynamic;
            RequiredFieldValidator2.ErrorMessage = "";
            RequiredFieldValidator2.ToolTip = "模板英文名称必填";
            Add(RequiredFieldValidator2, new LiteralControl("<IMG alt=\"模板英文名称必填！\" src=\"" + AlarmImage + "\" />"));
            Add(theSysDiv, RequiredFieldValidator2);

            name_txt = new HtmlInputText();
            name_txt.ID = "name_txt";
            name_txt.Attributes["type"] = "text";
            name_txt.MaxLength = 20;
            Add(theSysDiv, name_txt);

            Add(theSysDiv, new LiteralControl("\r\n            "));
            return theSysDiv;
        }

        /// <summary>
        /// Wraps the template-number block and two more title validators in themaindiv. BuildForm
        /// adds themaindiv last, after the buttons.
        /// </summary>
        private HtmlGenericControl BuildMainDiv()
        {
            themaindiv = new HtmlGenericControl("div");
            themaindiv.ID = "themaindiv";
            Add(themaindiv, new LiteralControl("\r\n            "));
            Add(themaindiv, BuildSysDiv());
            Add(themaindiv, new LiteralControl("\r\n            <br />\r\n            &nbsp; &nbsp;\r\n            "));

            CustomValidator1 = new CustomValidator();
            CustomValidator1.ApplyStyleSheetSkin(this);
            CustomValidator1.ID = "CustomValidator1";
            CustomValidator1.ClientValidationFunction = "checktitle";
            CustomValidator1.ControlToValidate = "title_txt";
            CustomValidator1.Display = ValidatorDisplay.Dynamic;
            Add(CustomValidator1, new LiteralControl("<IMG alt='' src=\"" + AlarmImage + "\" />\r\n            "));
            Add(themaindiv, CustomValidator1);

            CustomValidator3 = new CustomValidator();
            CustomValidator3.ApplyStyleSheetSkin(this);
            CustomValidator3.ID = "CustomValidator3";
            // Like checktitle, this runs only when title_txt has text, because ValidateEmptyText
            // is left at its default. An empty title is reported by RequiredFieldValidator1.
            CustomValidator3.ClientValidationFunction = "checktitleEmpty";
            CustomValidator3.ControlToValidate = "title_txt";
            CustomValidator3.Display = ValidatorDisplay.Dynamic;
            Add(CustomValidator3, new LiteralControl("<IMG alt='' src=\"" + AlarmImage + "\" />"));
            Add(themaindiv, CustomValidator3);

            Add(themaindiv, new LiteralControl("\r\n            &nbsp; &nbsp;&nbsp; &nbsp;\r\n\r\n        "));
            return themaindiv;
        }

        /// <summary>
        /// The container is the page itself, whose first two children are the head and the form
        /// added by BuildControlTree.
        /// </summary>
        private void RenderPage(HtmlTextWriter writer, Control container)
        {
            writer.Write("\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            container.Controls[0].RenderControl(writer);
            // The gradient filter's start and end colors are the same, so it paints a flat white
            // background.
            writer.Write("\r\n<body scroll='no' style=\"filter: progid:DXImageTransform.Microsoft.Gradient(startColorStr='#FFFFFF', endColorStr='#FFFFFF', gradientType='1')\">\r\n    ");
            container.Controls[1].RenderControl(writer);
            // Resource slices follow each other without gaps: 0+1794 gives 1794, 1794+2284 gives
            // 4078, and 4078+1118 gives 5196, where the last slice begins.
            WriteUTF8ResourceString(writer, 1794, 2284, false);
            // Request[...] searches the query string, form, cookies and server variables in turn.
            // HtmlEncode returns null for a missing value, and writing null outputs nothing.
            writer.Write(HttpUtility.HtmlEncode(Request["vouchername"]));
            WriteUTF8ResourceString(writer, 4078, 1118, true);
            // JavaScriptStringEncode escapes quotes, backslashes and control characters but adds
            // no surrounding quotes, so the resource text around it must supply them. A missing
            // value becomes an empty string.
            writer.Write(HttpUtility.JavaScriptStringEncode(Request["vouchername"]));
            // The last slice, 1359 long from offset 5196, ends at 6555.
            WriteUTF8ResourceString(writer, 5196, 1359, false);
        }
    }
}
