// The controls of TotalCopyBOM.aspx (the page is precompiled: CodeBehind, not CodeFile).
public partial class BaseInfo_TotalCopyBOM
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::Ufida.T.EAP.Voucher.WebComponent.WebVoucher WebVoucher1;

    protected global::System.Web.UI.WebControls.Label lblTipTitle;

    protected global::System.Web.UI.WebControls.Label lblTipTitle2;

    protected global::System.Web.UI.WebControls.Button CopyButton;

    protected global::System.Web.UI.WebControls.Button CancelButton;
}
