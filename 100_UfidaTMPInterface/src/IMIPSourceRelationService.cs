using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.SCM.DTO;
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// Temporary rows are held per user id, so clearing them removes only that user's rows before
    /// another set of vouchers is generated.
    /// </summary>
    public interface IMIPSourceRelationService
    {
        /// <summary>
        /// 生成单据清空临时数据
        /// </summary>
        /// <param name="idUser"></param>
        void ClearTempDataForGenerateOrder(string idUser);

        /// <summary>
        /// 生成单据清空临时数据
        /// </summary>
        /// <param name="idUser"></param>
        /// <param name="sourceVoucherTypeCode"></param>
        void ClearTempDataForGenerateOrder(string idUser, string sourceVoucherTypeCode);

        /// <summary>
        /// 生成单据清空临时数据
        /// </summary>
        /// <param name="idUser"></param>
        /// <param name="voucherTypeCode"></param>
        /// <param name="sourceVoucherTypeCode"></param>
        void ClearTempDataForGenerateOrder(string idUser, string voucherTypeCode, string sourceVoucherTypeCode);

        /// <summary>
        /// 将数据插入临时表，以便后续生成多个单据
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="isDraft"></param>
        /// <param name="sourceVoucherTypeCode"></param>
        void InsertTempDataForGenerateOrder(DTO dto, bool isDraft, string sourceVoucherTypeCode);

        /// <summary>
        /// 根据生产订单、生产任务单、或者MRP生成的单据和相关的采购申请（或者其他可以生产的使用单据），将多源关系保存到多源关系临时表,
        /// 返回多源关系集合，以Key：ID组成的键值，以Value：返回的多源关系集合
        /// </summary>
        /// <param name="manufactureOrderDTO">可以生产的任言单据，生产订单，生产任务单，MRP生成的单据</param>
        /// <param name="detailsName">明细名称（假如是以表单为单位则传入空值，否则传入相应的明细名称，比如MRP只有一张表单）</param>
        /// <param name="mrpSuggestionDTODic">MRP生成单据详细Id和MRP建议集合组成的字典，以详细ID为键，以MRP建议的集合为值</param>
        Dictionary<string, List<MipMutiSourceRelationDTO>> GetMipSoureRelationData(
            SCMVoucherBaseDTO manufactureOrderDTO, string detailsName, Dictionary<string, List<MRPSuggestionDTO>> mrpSuggestionDTODic);
    }
}
