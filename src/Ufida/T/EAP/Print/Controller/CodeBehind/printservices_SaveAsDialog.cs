using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.Print.Controller.CodeBehind
{
    /// <summary>
    /// 打印模板另存为对话框（~/CommonPage/printservices/SaveAsDialog.aspx）：录入模板名称、描述、
    /// 编号和模板类型；校验和保存由页面脚本完成，这里只持有页面的输入控件。
    /// </summary>
    public class printservices_SaveAsDialog : Page
    {
        protected HtmlInputText title_txt;

        protected HtmlTextArea describe;

        protected HiddenField hiddescribe;

        protected RadioButtonList RBTLTemplateType;

        protected HtmlInputSubmit ok_btn;

        protected HtmlInputButton cancel_btn;

        protected HtmlGenericControl themaindiv;

        protected HtmlGenericControl theSysDiv;

        protected Label label_name;

        protected HtmlInputText name_txt;
    }
}
