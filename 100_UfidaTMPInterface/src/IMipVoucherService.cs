/*
 * Declares the small-batch quick production-input service, specialising IMrpPraVoucherService for
 * MultiIntoProductionBaseDTO and working against per-user calculation data keyed by an idUser
 * string. Callers run and clear numbered steps, page through results, edit source and destination
 * rows, and read options, rules and codes by user. Several members overload base names with string
 * parameters, so which one is called depends on the static type of the argument.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// CMiV6.2 小批量快速投料优化
    /// 小批量快速投料服务接口  
    /// </summary>
    public interface IMipVoucherService : IMrpPraVoucherService<MultiIntoProductionBaseDTO>
    {
        /// <summary>
        /// Paged read with totalCount as an out parameter; the trailing detail DTO is passed
        /// alongside the user id and page numbers.
        /// </summary>
        IList<MultiIntoProductionBaseDetailDTO> GetPagingData(string iduser, int pageIndex, int pageSize, out int totalCount, MultiIntoProductionBaseDetailDTO dto);

        /// <summary>
        /// Split data is looked up by a detail id given as a string.
        /// </summary>
        MipSplitDTO GetSplitDTO(string detailID);

        /// <summary>
        /// 标准前端显示
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="totalPage"></param>
        /// <param name="completeWhereSql"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        UFTable FindResultByPage(out int totalCount, out int totalPage, string completeWhereSql, int pageIndex, int pageSize, string columnFields, string orderSql, string aggregateFields, bool isAll);

        /// <summary>
        /// 清除计算表中第一步之前的数据
        /// </summary>
        /// <param name="idUser"></param>
        void ClearTempDataForFirstStep(string idUser);

        /// <summary>
        /// 清除计算表中第二步之前的数据
        /// </summary>
        /// <param name="idUser"></param>
        void ClearTempDataForSecondStep(string idUser);

        /// <summary>
        /// 清除计算表中第三步之前的数据
        /// </summary>
        /// <param name="idUser"></param>
        void ClearTempDataForThridStep(string idUser);

        /// <summary>
        /// Step runners take the user id plus an option DTO, or a page size and rule DTO for the
        /// third step.
        /// </summary>
        void RunFirstStep(string idUser, CommonAvailableOptionDTO option);
        void RunThridStep(string idUser, int pageSize, MipRuleDTO rule);
        /// <summary>
        /// Overloads the base GenrateBomRelation(object); a string argument binds here through an
        /// IMipVoucherService reference, any other type to the base version.
        /// </summary>
        void GenrateBomRelation(string idUser);
        /// <summary>
        /// String overload of the base GetUnAuditBOM(object, string), taking only the user id.
        /// </summary>
        IList GetUnAuditBOM(string idUser);

        /// <summary>
        /// Unrelated by parameters to the base QuerySteps(bool); this overload takes user id and
        /// voucher type code and returns MpCommonProcessDTO items.
        /// </summary>
        List<MpCommonProcessDTO> QuerySteps(string idUser, string voucherTypeCode);

        /// <summary>
        /// 获取选项
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns>选项DTO</returns>
        CommonAvailableOptionDTO FindAvailableOption(string idUser, string voucherTypeCode);

        /// <summary>
        /// 根据唯一键获取单据
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        MultiIntoProductionSourceDTO FindHeadDTO(string idUser);

        /// <summary>
        /// Writes back onto a MultiIntoProductionSourceDTO head.
        /// </summary>
        void UpdateInProductionType(MultiIntoProductionSourceDTO dto);
        /// <summary>
        /// 修改表头生产层级
        /// </summary>
        /// <param name="multiIntoProductionSource"></param>
        void UpdateInProductionLevel(MultiIntoProductionSourceDTO multiIntoProductionSource);

        /// <summary>
        /// Two UpdateList overloads differ only in element type, source detail versus destination
        /// detail rows; the static type of the list picks the overload.
        /// </summary>
        void UpdateList(IList<MultiIntoProductionSourceDetailDTO> updatedDatas, string idUser);

        void UpdateList(IList<MultiIntoProductionDestDetailDTO> updatedDatas, string idUser);

        /// <summary>
        /// 回写计算表中邻居单据属性 通用版
        /// </summary>
        /// <param name="sendDTOList"></param>
        void SyncReferencePropertiesCommon(IList<MultiIntoProductionBaseDetailDTO> sendDTOList, Dictionary<string, string> dicBaseRefSelectFields);

        /// <summary>
        /// Applies a bulk input DTO; nothing is returned.
        /// </summary>
        void QuickSetting(MipMutiInputDTO mutiInputDTO);

        /// <summary>
        /// String overload alongside the base FindRule(DTO), returning a MipRuleDTO for the user.
        /// </summary>
        MipRuleDTO FindRule(string idUser);

        /// <summary>
        /// Returns an int with no parameters.
        /// </summary>
        int GetMaxBomDepth();

        /// <summary>
        /// Returns a voucher code string for the given user.
        /// </summary>
        string GetVoucherCode(string idUser);
    }
}
