using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Ufida.T.AA.UI
{
    /// <summary>
    /// The controls of FreeitemsEnum.aspx that the code-behind uses (the markup's designer half,
    /// not shipped).
    /// </summary>
    public partial class FreeitemsEnum
    {
        protected ListBox ListBox_left;
        protected ListBox ListBox_right;
        protected Button Button1;
        protected Button Button2;
        protected Button Button0;
        protected HiddenField HiddenField1;
        protected HiddenField HiddenField2;
        protected HtmlGenericControl hiddenScript;
    }
}
