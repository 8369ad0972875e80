using System.Collections;
using Ufida.T.QM.DTO;

namespace Ufida.T.QM.Interface
{
    /// <summary>
    /// The common services of the quality inspection vouchers.
    /// </summary>
    public interface IQualityInspectCommon
    {
        /// <summary>
        /// The inspection project details (QualityInspectProjectDetailDTO) that match the filter.
        /// </summary>
        IList FindInspectProjectDetails(string selectFields, string where);

        QualityInspectDetailDTO FindDetailByID(string id);
    }
}
