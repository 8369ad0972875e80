namespace Ufida.T.SM.UI
{
    /// <summary>
    /// The members of the attachment manager that its markup (Attachments.aspx) names beside those
    /// of the code-behind: the hidden fields and script values of the cell (detail) a picture is
    /// attached to, left empty when the request names none.
    /// </summary>
    public partial class Attachment
    {
        protected System.Web.UI.WebControls.HiddenField hfDetailId;

        protected System.Web.UI.WebControls.HiddenField hfAttType;

        protected System.Web.UI.WebControls.HiddenField hfUrlFromSrc;

        protected System.Web.UI.WebControls.HiddenField hfNewCellId;

        protected string isLocalUpload;

        protected string detailId;

        protected string urlfromsrc;

        protected string newCellId;

        protected string mId;

        protected string sysId;

        protected string source;

        /// <summary>
        /// Whether a thumbnail is shown for the file: for pictures, stored anywhere.
        /// </summary>
        public bool CheckIsVisible(string filetype, string uploadPath)
        {
            return CheckIsVisible(filetype);
        }
    }
}
