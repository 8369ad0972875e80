using System.Collections;
using Ufida.T.ST.DTO;

namespace Ufida.T.ST.Interface
{
    /// <summary>
    /// 出入库单服务
    /// </summary>
    public interface IReceiveAndDispatch
    {
        /// <summary>
        /// The records (with their lines) that meet the condition, e.g. "RDRecordDTO.code = 'SD-01'".
        /// </summary>
        IList FindList(string condition);

        /// <summary>
        /// Throws when the record may not be changed.
        /// </summary>
        void ValidateUpdate(RDRecordDTO dto);
    }
}
