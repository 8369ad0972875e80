namespace Ufida.T.SM.MessageCenter.UI
{
    /// <summary>
    /// The controls of SMSTemplate.aspx that the page's code uses (the designer half of the page;
    /// the markup ships only as its generated class, ASP.sm_messagecenter_smstemplate_smstemplate_aspx).
    /// </summary>
    public partial class SMSTemplate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ListBox lstDataItem;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton imgVoucher;
        protected global::System.Web.UI.WebControls.Literal Literal24;
        protected global::System.Web.UI.WebControls.TextBox txtVoucher;
        protected global::System.Web.UI.HtmlControls.HtmlImage Img3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.HtmlControls.HtmlImage Img1;
        protected global::System.Web.UI.WebControls.CustomValidator lengthvalid;
        protected global::System.Web.UI.WebControls.Label lblDetailNumTip;
        protected global::System.Web.UI.WebControls.Label lblDetailSend;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkIsAll;
        protected global::System.Web.UI.WebControls.Label lblDetailAll;
        protected global::System.Web.UI.WebControls.Label lblDetailSendPre;
        protected global::System.Web.UI.WebControls.TextBox txtDetailCount;
        protected global::System.Web.UI.WebControls.Label lblDetailSendUnit;
        protected global::System.Web.UI.WebControls.Button btnOK;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCancel;
        protected global::System.Web.UI.WebControls.Label lblShow;
    }
}
