/// <summary>
/// The controls of the inspection project detail page (InspectProjectDetail.aspx) that its code
/// uses.
/// </summary>
public partial class QM_QualityInspect_Page_InspectProjectDetail
{
    protected global::System.Web.UI.HtmlControls.HtmlForm frmMain;

    protected global::Ufida.T.EAP.Voucher.WebComponent.WebVoucher WebVoucher1;

    protected global::System.Web.UI.WebControls.Button btnSaveData;

    protected global::System.Web.UI.WebControls.Button btCancel;
}
