using Ufida.T.EAP.CommonInterface.BusinessStatus;

namespace Ufida.T.SA.Interface
{
    /// <summary>
    /// The intelligent identification of uploaded files (pictures of orders) into vouchers.
    /// </summary>
    public interface IIntelligentIdentityService
    {
        /// <summary>
        /// Identifies the files uploaded for the template, reporting its steps in progressInfo.
        /// </summary>
        void IntelligentIdentityProgress(string templateName, ProgressInfo progressInfo);
    }
}
