/// <summary>
/// The controls of ImportFormula.aspx that the code-behind uses (the markup's designer half).
/// </summary>
public partial class FormReport_ImportFormula
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.FileUpload UploadTemplate;

    protected global::System.Web.UI.WebControls.Button Button1;
}
