/*
 * Declares the service for MRP suggestion rows on top of IVoucherService<MRPSuggestionDTO>. It
 * covers selection and paging queries, rule storage, quick setting, turning suggestions into
 * manufacture or outsourcing orders, and the close, open and delete actions applied after release.
 * Most members take single DTOs or lists of MRPSuggestionDTO, and several validations report
 * through return values or out messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.MP.DTO;
using Ufida.T.SCM.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Ufida.T.MP.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// Extends the base voucher service typed on MRPSuggestionDTO rather than the MRP/PRA base
    /// contract.
    /// </summary>
    public interface IMrpSuggestVoucherService : IVoucherService<MRPSuggestionDTO>
    {
        /// <summary>
        /// MRP建议单选择页面
        /// </summary>
        /// <param name="querySponsorVoucherId"></param>
        /// <param name="querySponsorVoucherTypeDTO"></param>
        /// <param name="selectFieldOql"></param>
        /// <param name="orderFieldOql"></param>
        /// <param name="relationPosition"></param>
        /// <param name="suggestionEnumType"></param>
        /// <returns></returns>
        UFTable FindByRelation(object querySponsorVoucherId, VoucherTypeDTO querySponsorVoucherTypeDTO, string selectFieldOql, string orderFieldOql, int relationPosition, string suggestionEnumType);

        /// <summary>
        /// Builds a condition string from a voucher type and a name/value dictionary.
        /// </summary>
        string GetFindCondition(VoucherTypeDTO voucherType, Dictionary<string, object> dictParam);

        /// <summary>
        /// Applies one bulk input DTO across a list of suggestions.
        /// </summary>
        void QuickSetting(MrpMutiInputDTO dto, List<MRPSuggestionDTO> suggestionDTOs);

        /// <summary>
        /// Rule lookup keyed by user id and voucher type code; SaveRule stores the same DTO type.
        /// </summary>
        MrpRuleDTO FindRule(string idUser, string voucherTypeCode);

        void SaveRule(MrpRuleDTO ruleDTO);
        /// <summary>
        /// Overloaded by argument shape: this one takes a list, the one further down a single
        /// suggestion.
        /// </summary>
        void SyncReferenceProperty(List<MRPSuggestionDTO> listDtos);

        /// <summary>
        /// 生成生产订单或委外订单
        /// </summary>
        /// <param name="idUser">用户ID</param>
        /// <param name="rule">参数规则</param>
        /// <param name="list">建议单集</param>
        void ToManufactureOrOutSourceOrder(string idUser, MrpRuleDTO rule, List<MRPSuggestionDTO> list, string orderCode, string suggTypeCode);
        /// <summary>
        /// 对建议单行生成订单的控制标校验
        /// MRP未关闭&amp;未生成or建议数量变更时；返回false
        /// 其余时候返回true
        /// </summary>
        /// <param name="suggestionDTO"></param>
        bool GenerateCheckExecutedQuantity(MRPSuggestionDTO suggestionDTO, out string message);

        /// <summary>
        /// Write-back members; UpdateBack takes base DTOs with an operation string.
        /// </summary>
        void UpdateBackDetail(MRPSuggestionDTO dto);

        void UpdateBack(DTO newDto, DTO oldDto, string operationType);

        void SyncReferenceProperty(MRPSuggestionDTO dto);

        /// <summary>
        /// Paged query with totalCount and totalPage as out parameters that an implementation must
        /// assign before a normal return.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, string orderOql, int currentPage, int pageSize, string selectedFields, string aggregateFields);

        /// <summary>
        /// Paged read by begin and end indexes.
        /// </summary>
        IList FindByPage(DTO detailDTO, int beginIndex, int endIndex, string selectField, string whereOql);

        /// <summary>
        /// Head-only lookup by object id.
        /// </summary>
        MRPSuggestionDTO FindByIdTithOutDetail(object id);

        /// <summary>
        /// Returns a list of EnumItem with no input.
        /// </summary>
        IList<EnumItem> GetInventoryClassLev();
    /// <summary>
    /// 投放(下达单据)后的关闭动作
    /// </summary>
    /// <param name="dto"></param>
        void CloseFromMRPVoucher(MRPSuggestionDTO dto);
    /// <summary>
    /// 投放(下达单据)后的打开动作
    /// </summary>
    /// <param name="dto"></param>
        void OpenFromMRPVoucher(MRPSuggestionDTO dto);
    /// <summary>
    /// 投放(下达单据)后的删除建议单动作
    /// </summary>
    /// <param name="dto"></param>
        void DeleteFromMRPVoucher(MRPSuggestionDTO dto);
 
        /// <summary>
        /// 投放(下达单据)后删除建议单时校验
        /// </summary>
        /// <param name="dto"></param>
        void CheckDeleteFromMRPVoucher(MRPSuggestionDTO dto);

        /// <summary>
        /// Groups suggestions by string key for a given SCM voucher and the name of its detail
        /// collection.
        /// </summary>
        Dictionary<string, List<MRPSuggestionDTO>> GetMrpSoureRelationData(SCMVoucherBaseDTO manufactureOrderDTO,
                                                                           string detailsName);

        /// <summary>
        /// Deletion keyed by an int id, unlike the object ids used elsewhere.
        /// </summary>
        void DeleteByMRPDTOId(int idMRPDTO);

        /// <summary>
        /// Check on one suggestion with no return value.
        /// </summary>
        void CheckToVoucher(MRPSuggestionDTO dto);

        /// <summary>
        /// Check taking a date, a list of base DTOs, a voucher type and an error message string,
        /// with no return value.
        /// </summary>
        void CheckDownVoucherDate(DateTime voucherDate, List<DTO> list, VoucherTypeDTO voucherTypeDTO, string errorMessage);
        /// <summary>
        /// Returns a list of object for suggestions, a voucher name and a table name; callers cast
        /// the elements.
        /// </summary>
        List<Object> ConvenrtToGenerateSuggestion(List<MRPSuggestionDTO> dto, string voucherName, string voucherTableName);

        /// <summary>
        /// Works on the passed list; nothing is returned.
        /// </summary>
        void SetIDFtomOrigSuggestionID(List<MRPSuggestionDTO> dto);
        /// <summary>
        /// No parameters and no return value.
        /// </summary>
        void SysUserSuggestion();
        /// <summary>
        /// Boolean test on one suggestion.
        /// </summary>
        bool IsManualInput(MRPSuggestionDTO dto);
       
    }

}
