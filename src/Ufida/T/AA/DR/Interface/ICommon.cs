using System.Collections.Generic;

namespace Ufida.T.AA.DR.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 零售档案的公共服务
    /// </summary>
    public interface ICommon
    {
        /// <summary>
        /// Fills the reference properties of the DTOs (the referred records) from their ids, and
        /// their ids from the referred records.
        /// </summary>
        void SyncReferenceProperty(IList<DTO> dtos);
    }
}
