// The fields of the controls of CustomVoucherDesign.aspx that the code-behind uses (the page's
// designer file was not shipped; the markup beside it is the plainest that holds them).

public partial class DragDesign_CustomVoucherDesign
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAdvanceSet;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAuxAccountingSet;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl isVoucherTitleDiv;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox ckVoucherTitle;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl displaySolution;

    protected global::System.Web.UI.WebControls.DropDownList dpDisplaySolution;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl isGLDocClassDiv;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox ckDockStyle;

    protected global::System.Web.UI.WebControls.Label lbDockStyle;

    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hfckDockStyle;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox ckLineDisplay;

    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hfckLineDisplay;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl plhMove;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl sumSelectTip;

    protected global::Ufida.T.EAP.WebControls.TabStrip TabStrip1;

    protected global::Ufida.T.EAP.WebControls.MultiPage MultiPage1;
}
