/*
 * Declares the service contract for manufacture-report vouchers on top of
 * IVoucherService<ManufactureReportDTO>. It groups lookups of head, detail and team rows,
 * conversion from source vouchers, write-back, barcode fill-in, quantity and task checks, and
 * cross serial number checks. Most checks return lists of base DTOs, dictionaries or message
 * strings instead of throwing. This leaves callers to inspect the result to decide whether a save
 * proceeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.MP.DTO;
using Ufida.T.SM.VoucherSetting.DTO;
namespace Ufida.T.MP.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// Members here extend the base voucher service for ManufactureReportDTO; the DTO alias in this
    /// namespace means parameters typed DTO accept any domain DTO.
    /// </summary>
    public interface IManufactureReport : IVoucherService<ManufactureReportDTO>
    {
        #region 方法
        /// <summary>
        /// Two boolean state queries on a whole report DTO; the detail-level counterparts near the
        /// end take a detail id string instead.
        /// </summary>
        bool IsExecuting(ManufactureReportDTO dto);
        bool IsEffective(ManufactureReportDTO dto);

        #region 数据读取方法

        /// <summary>
        /// 读取报工单表头DTO
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        ManufactureReportDTO FindHeadDTO(object Id);

        /// <summary>
        /// Five-argument relation query with the same shape as the one on the manufacture order
        /// service.
        /// </summary>
        UFTable FindByRelation(object querySponsorVoucherId, VoucherTypeDTO querySponsorVoucherTypeDTO, string selectFieldOql, string orderFieldOql, int relationPosition);

        /// <summary>
        /// 读取报工单表体DTO
        /// </summary>
        /// <param name="detailId"></param>
        /// <returns></returns>
        ManufactureReportDetailDTO FindDetailById(object detailId);
        /// <summary>
        /// Team detail lookup by object id; FindTeamList below returns an untyped IList from a
        /// field list and where clause.
        /// </summary>
        ManufactureReportTeamDetailDTO FindDetaiManufactureReportTeamDetailDTOId(object id);
        IList FindTeamList(string selectedFields, string whereOql);

        /// <summary>
        /// Builds a find condition string from the source voucher type and a name/value dictionary.
        /// </summary>
        string GetFindCondition(VoucherTypeDTO sourceVoucherType, Dictionary<string, object> dictParam);
        /// <summary>
        /// 生产订单关联报工单
        /// </summary>
        /// <param name="headFields"></param>
        /// <param name="bodyFields"></param>
        /// <param name="voucherType"></param>
        /// <param name="whereOql"></param>
        /// <param name="headOrderFields"></param>
        /// <param name="bodyOrderFields"></param>
        /// <param name="dictParam"></param>
        /// <returns></returns>
        UFTable[] FindForSelection(string headFields, string bodyFields, VoucherTypeDTO voucherType, string whereOql, string headOrderFields, string bodyOrderFields, Dictionary<string, object> dictParam);

        /// <summary>
        /// Two conversions: one from a whole source voucher id, one that adds source detail ids
        /// into an existing report DTO.
        /// </summary>
        ManufactureReportDTO ConvertFromSourceVoucherId(VoucherTypeDTO sourceVoucherType, Object sourceVoucherId, Dictionary<String, Object> parameters);
        ManufactureReportDTO ConvertFromSourceVoucherDetailIds(ManufactureReportDTO previousDTO, VoucherTypeDTO sourceVoucherType, IList<object> sourceDetailIds, Dictionary<string, object> parameters);

        /// <summary>
        /// 获取当前生产报工单所属期的完工工时定额成本分摊报表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string GetCurrentperiodCostAllocationOrder(ManufactureReportDTO dto);

        #endregion

        #region 回写方法
        /// <summary>
        /// Receives both the new and the old DTO, so an implementation can compare them.
        /// </summary>
        void SyncReferenceProperty(ManufactureReportDTO newDTO, ManufactureReportDTO oldDTO);

        /// <summary>
        /// 用于表体的回写
        /// </summary>
        /// <param name="detailDTO"></param>
        void UpdateBackDetail(ManufactureReportDetailDTO detailDTO);

        /// <summary>
        /// List form of UpdateBackDetail; an empty list is a legal argument as far as the signature
        /// goes.
        /// </summary>
        void UpdateBackDetails(IList<ManufactureReportDetailDTO> detailDTOs);

        /// <summary>
        /// 用于表体的回写
        /// </summary>
        /// <param name="dtos"></param>
        void UpdateBackList(IList<ManufactureReportDTO> dtos);
        /// <summary>
        /// 用于表体和表头的回写
        /// </summary>
        /// <param name="newDto"></param>
        /// <param name="oldDto"></param>
        /// <param name="voucherTypeDTO"></param>
        /// <param name="operationType"></param>
        void UpdateBack(DTO newDto, DTO oldDto, VoucherTypeDTO voucherTypeDTO, string operationType);
        /// <summary>
        ///     用于完工报工单自动生成质检单、入库单
        /// </summary>
        /// <param name="newDto"></param>
        /// <param name="oldDto"></param>
        /// <param name="operationType"></param>
        void AutoGenerateForEndProcess(DTO newDto, DTO oldDto, string operationType);

        #endregion

        #region 报工扫码功能
        /// <summary>
        /// Takes the report being edited plus three strings and returns a ManufactureReportDTO, so
        /// callers should use the returned instance rather than assume previousDTO was modified in
        /// place.
        /// </summary>
        ManufactureReportDTO GetBarCodeInfoByBarCode(ManufactureReportDTO previousDTO, string selectOption, string optionValue, string businessType);
        #endregion

        #region 工时任务数检查

        /// <summary>
        /// Task check keyed by a taskMode string; like the quantity checks below it returns a list
        /// of base DTOs instead of a boolean.
        /// </summary>
        IList<DTO> CheckManufactureReportTask(string taskMode, ManufactureReportDTO dto);
        /// <summary>
        /// Three quantity-control checks share one signature and differ only by name: general,
        /// against source, and against dispatch.
        /// </summary>
        IList<DTO> CheckManufactureReportQuantityControl(ManufactureReportDTO dto);

        IList<DTO> CheckManufactureReportSourceQuantityControl(ManufactureReportDTO dto);

        IList<DTO> CheckManufactureReportQuantityControlByDispatch(ManufactureReportDTO dto);



        /// <summary>
        /// Password check; the overload below adds taskMode, and a one-argument call binds to this
        /// one.
        /// </summary>
        bool CheckQuantityControlPassword(string value);


        bool CheckQuantityControlPassword(string value, string taskMode);

        #endregion


        /// <summary>
        /// 读取报工单表体DTO
        /// </summary>
        /// <param name="selectedFields"></param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindDetailListNoAuth(string selectedFields, string whereOql);

        #region 返回报工主资源相关字段
        /// <summary>
        /// Returns a string computed from a single report detail DTO.
        /// </summary>
        string GetWorkCenterRelationProperty(ManufactureReportDetailDTO dto);
        #endregion    

        /// <summary>
        /// 自动化单据保存方法
        /// </summary>
        /// <param name="dto"></param>
        void AutoCreate(DTO dto);

        /// <summary>
        /// 自动化单据删除方法
        /// </summary>
        /// <param name="dto"></param> 
        void AutoDelete(DTO dto);

        /// <summary>
        /// 自动化单据修改方法
        /// </summary>
        /// <param name="newDto"></param>
        /// <param name="oldDto"></param>
        void AutoUpdate(DTO newDto, DTO oldDto);

        #endregion

        #region  报报工单保存返回类
        /// <summary>
        /// Turns a string-to-int dictionary into one message string.
        /// </summary>
        string GetAutoGenerateVoucherReturnMessage(Dictionary<string, int> returnValue);
        #endregion

        /// <summary>
        /// 报工单完工时设置检验状态
        /// </summary>
        /// <param name="businessTypeCode"></param>
        /// <param name="detailDTO"></param>
        void SetReportDetailFirstQualityInspectionState(string businessTypeCode, ManufactureReportDetailDTO detailDTO);

        #region 报工单工序管控
        /// <summary>
        /// 报工单工序管控
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        Dictionary<string, String> CheckManufactureReportProductionProcessControl(ManufactureReportDTO dto);
        #endregion

        /// <summary>
        /// Both detail-level checks identify the row by a string id, not by a DTO.
        /// </summary>
        bool IsManufactureReportDetailExecuting(string reportDetailId);

        bool IsAllowReportDetailChange(string reportDetailId);

        #region 报工单交叉序列号使用校验与控制

        /// <summary>
        /// Returns a string result for one detail row, checked against the full detail list and its
        /// serial number account rows.
        /// </summary>
        string CheckManufactureReportCrossSerialNumber(string businessCode, List<ManufactureReportDetailDTO> reportDetailList, ManufactureReportDetailDTO currentManufactureReportDetail, List<SnAccountDetailDTO> currentSnAccountDetailList);
        /// <summary>
        /// 报工单保存或更新校验交叉序列号
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string CheckManufactureReportCrossSerialNumberForSaveOrUpdate(ManufactureReportDTO dto, List<SnAccountDetailDTO> checkSnAccountDetailList);
        /// <summary>
        /// 报工单行删除校验交叉序列号
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string CheckManufactureReportCrossSerialNumberForDeleteRow(ManufactureReportDTO dto);
        #endregion
    }
}
