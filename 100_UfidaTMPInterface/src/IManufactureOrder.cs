/*
 * Declares the service contract for manufacture-order vouchers, adding to the generic
 * IVoucherService<ManufactureOrderDTO>. It covers lookups of head, product, material and process
 * detail rows by id or by an OQL field list and where clause, and conversion of source vouchers
 * into new orders. It also declares write-back hooks, validations that report control settings
 * through out parameters, and automated create, update and delete entry points. Results come back
 * as typed DTOs, untyped IList, UFTable, DataTable or UFTable arrays, so callers choose the
 * overload that matches the shape they bind to. The contract itself imposes no call order; that is
 * left to implementations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.MP.DTO;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.EAP.Report.DTO;
using Ufida.T.ST.DTO;
using Ufida.T.SW.DTO;
namespace Ufida.T.MP.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// Base voucher operations typed on ManufactureOrderDTO come from IVoucherService; the members
    /// below only add to them, so any implementation must satisfy both sets.
    /// </summary>
    public interface IManufactureOrder : IVoucherService<ManufactureOrderDTO>
    {
        #region 方法
        /// <summary>
        /// Both detail lookups take the key as object, so any key type compiles and a wrong one can
        /// only surface inside the implementation at run time.
        /// </summary>
        ManufactureOrderDetailDTO FindDetailById(object detailId);
        ManufactureOrderDetailDTO FindDetailByIdOnly(object detailId);

        /// <summary>
        /// 根据原材料的ID查生产订单表体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ManufactureOrderDetailDTO FindMPOrderDetailDTOByMaterialDetailId(object id);

        /// <summary>
        //根据selectFields、whereOql 获取表体数据
        //使用场景：1、材料出库单关联生产订单
        /// </summary>
        /// <param name="selectedFields"></param>
        /// <param name="whereOql"></param>
        /// <param name="isWithDetailData"></param>
        /// <returns></returns>
        IList FindDetailList(Dictionary<string, string> detailFields);
        /// <summary>
        /// Overloads are told apart only by the trailing booleans: the four-argument form adds
        /// isWithRelation on top of isWithDetailData, and callers passing three arguments get the
        /// shorter overload.
        /// </summary>
        IList FindDetailList(string selectedFields, string whereOql, bool isWithDetailData);
        IList FindDetailList(string selectedFields, string whereOql, bool isWithDetailData, bool isWithRelation);
        /// <summary>
        /// UFTable counterpart of the detail list queries, taking the same selectedFields/whereOql
        /// pair.
        /// </summary>
        UFTable FindDetailTable(string selectedFields, string whereOql);
        /// <summary>
        /// The extra bAuth flag is the only difference from the two-argument overload; the
        /// two-argument form gives the caller no way to set it.
        /// </summary>
        UFTable FindDetailTable(string selectedFields, string whereOql, bool bAuth);

        /// <summary>
        /// Paged query returning an ADO.NET DataTable; pageCount and totalCount are out parameters,
        /// so an implementation must assign both before returning normally, and callers must supply
        /// variables to receive them.
        /// </summary>
        DataTable FindProductDetailTable(string selectedFields, string whereOql, string orderFields, int pageSize, int pageIndex, out int pageCount, out int totalCount);
        ManufactureOrderMaterialDetailDTO FindMaterialDetailById(object id);

        /// <summary>
        /// Material detail rows come back as an untyped IList, so callers cast each element
        /// themselves.
        /// </summary>
        IList FindMaterialDetailList(string selectedFields, string whereOql);

        UFTable FindMaterialDetailTable(string selectedFields, string whereOql);

        IList FindProcessorDetailList(string selectedFields, string whereOql);

        /// <summary>
        /// Takes separate field lists for process, product and head rows but a single whereOql
        /// shared by all three.
        /// </summary>
        IList FindProcessorDetailListByDispatch(string processFields, string productFields, string headFields, string whereOql);

        /// <summary>
        /// Result maps an int key to a three-slot tuple of process detail DTOs; any slot may be
        /// whatever the implementation puts there, including null, so callers should check each
        /// item.
        /// </summary>
        Dictionary<int, Tuple<ManufactureOrderProcessDetailDTO, ManufactureOrderProcessDetailDTO, ManufactureOrderProcessDetailDTO>> FindPreviousAndNextProcessDetails(IList<ManufactureOrderProcessDetailDTO> processDetails);

        /// <summary>
        /// Non-generic twin of the overload above; it lets the untyped IList returned by
        /// FindProcessorDetailList be passed straight in without building a typed list first.
        /// </summary>
        Dictionary<int, Tuple<ManufactureOrderProcessDetailDTO, ManufactureOrderProcessDetailDTO, ManufactureOrderProcessDetailDTO>> FindPreviousAndNextProcessDetails(IList processDetails);

        UFTable FindProcessorDetailTable(string selectedFields, string whereOql);

        /// <summary>
        /// 订单报工 P3.5 u20报工接口，通过订单来获取生产订单，这里返回的是表头DTO
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回表头DTO</returns>
        ManufactureOrderDTO FindMPOrderDTOByMaterialDetailId(object id);



        /// <summary>
        /// Two FindTable overloads: this one builds from a field list and OQL condition, the one
        /// below takes a single sql string.
        /// </summary>
        UFTable FindTable(string selectedFields, string whereOql);
        /// <summary>
        /// Same parameter shape as FindTable; callers choose between the two by name only.
        /// </summary>
        UFTable FindTableByBase(string selectedFields, string whereOql);
        UFTable FindTable(string sql);

        /// <summary>
        /// Head-only loads: the NoAuth variant below has the identical signature and is
        /// distinguished purely by name.
        /// </summary>
        ManufactureOrderDTO FindByIdWithOutDetail(object id);
        ManufactureOrderDTO FindByIdWithOutDetailNoAuth(object id);
        /// <summary>
        /// 读取BOMDTO
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        BOMDTO FindBOMById(object id);
        /// <summary>
        /// 读取BOMChildDTO
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        BOMChildDTO FindBOMChildById(object id);


        //过程检验单关联生产订单使用
        UFTable FindByRelation(object sourceVoucherId, VoucherTypeDTO sourceVoucherType, string selectedFields, string orderFields, int relationPosition);


        /// <summary>
        /// Adds relationName to the five-argument FindByRelation above; all other parameters line
        /// up one for one.
        /// </summary>
        UFTable FindByRelation(object sourceVoucherId, VoucherTypeDTO sourceVoucherType, string selectedFields, string orderFields, int relationPosition, string relationName);

        /// <summary>
        /// Returns a condition string built from the voucher type and a loose name/value
        /// dictionary; the overload below adds hasDataAuth.
        /// </summary>
        string GetFindCondition(VoucherTypeDTO voucherType, Dictionary<string, object> dictParam);
        string GetFindCondition(VoucherTypeDTO voucherType, Dictionary<string, object> dictParam, bool hasDataAuth);
        /// <summary>
        /// Returns an array of UFTable with head and body fields and their order fields passed
        /// separately; the array length is not fixed by the signature, so callers should check it
        /// before indexing.
        /// </summary>
        UFTable[] FindForSelection(string headFields, string bodyFields, VoucherTypeDTO voucherType, string whereOql, string headOrderFields, string bodyOrderFields, Dictionary<string, object> dictParam);
        /// <summary>
        /// 根据sourceVoucherId和sourceVoucherType转化为生产订单DTO
        /// </summary>
        /// <param name="sourceVoucherType"></param>
        /// <param name="sourceVoucherId"></param>
        /// <returns></returns>
        ManufactureOrderDTO ConvertFromSourceVoucherId(VoucherTypeDTO sourceVoucherType, Object sourceVoucherId, Dictionary<String, Object> parameters);
        /// <summary>
        /// Unlike the single-DTO conversion above, these two overloads return a list, so one
        /// receipt or dispatch record may yield several manufacture orders.
        /// </summary>
        IList<ManufactureOrderDTO> ConvertFromSourceVoucherId(RDRecordDTO rDRecord, Dictionary<string, object> parameters);
        IList<ManufactureOrderDTO> ConvertFromSourceVoucherId(ProcessDispatchDTO processDispatch, Dictionary<string, object> parameters);
        /// <summary>
        /// Takes the order already being edited (previousDTO) together with source detail ids, so
        /// the conversion works against an existing DTO instead of starting from a voucher id.
        /// </summary>
        ManufactureOrderDTO ConvertFromSourceVoucherDetailIds(ManufactureOrderDTO previousDTO, VoucherTypeDTO sourceVoucherType, IList<object> sourceDetailIds, Dictionary<string, object> parameters);
        /// <summary>
        /// 根据生产工具清单表体行生成生产订单
        /// </summary>
        /// <param name="sourceVoucherDetailDTOs"></param>
        /// <param name="parameters"></param>
        /// <param name="sourceVoucherType"></param>
        UFTable GenManufactureOrderFromProduceTool(IList<DTO> sourceVoucherDetailDTOs, Dictionary<String, Object> parameters, VoucherTypeDTO sourceVoucherType);
        /// <summary>
        /// 根据生产订单产品清单获取生产订单材料清单表体
        /// </summary>
        /// <param name="manufactureOrderDetailDTO"></param>
        /// <returns></returns>
        IList<ManufactureOrderDetailDTO> GetManufactureOrderMaterialDetailDTOFromProduct(IList<ManufactureOrderDetailDTO> manufactureOrderDetailDTO);

        //生产订单手动新增或者修改表体时获取BOM信息(P3.5新增需求)
        void GetMaterialByProductApplyBom(IList<ManufactureOrderDetailDTO> manufactureOrderDetailDTOs);

        /// <summary>
        /// 生产订单手动新增或者修改表体时获取BOM信息(伴随企业单个产品的BOM版本变化，需要按一个产品一个材料维度取材料BOM信息)
        /// </summary>
        /// <param name="manufactureOrderDetailDTO"></param>
        void GetMaterialByProductApplyBom(ManufactureOrderDetailDTO manufactureOrderDetailDTO);
        /// <summary>
        /// Product ids are dictionary keys, so each product can appear once with a single decimal
        /// quantity; duplicates must be merged by the caller before the call.
        /// </summary>
        IList<ManufactureOrderMaterialDetailDTO> GetMaterialListByProductIdAndQuantity(Dictionary<Object, decimal> productIDAndSuitQuantity);
        /// <summary>
        /// Finish and UnFinish form a pair over the whole order DTO.
        /// </summary>
        void Finish(ManufactureOrderDTO dto);
        void UnFinish(ManufactureOrderDTO dto);

        /// <summary>
        /// 用于修改生产订单；
        /// 在修改保存时会判断是否更新工序数据和材料数据
        /// </summary>
        /// <param name="manufactureOrderDTO"></param>
        void Modify(ManufactureOrderDTO manufactureOrderDTO);

        /// <summary>
        /// 修改生产订单，回写whereSql
        /// </summary>
        /// <param name="newDto"></param>
        /// <param name="oldDto"></param>
        /// <param name="operationType"></param>
        void UpdateBack(DTO newDto, DTO oldDto, string operationType);

        /// <summary>
        /// 回写表体whereSql
        /// </summary>
        /// <param name="dto"></param>
        void UpdateBackProduectDetail(ManufactureOrderDetailDTO dto);
        /// <summary>
        /// 回写材料表体whereSql
        /// </summary>
        /// <param name="dto"></param>
        void UpdateBackMaterialDetail(ManufactureOrderMaterialDetailDTO dto);
        /// <summary>
        /// 回写工序表体whereSql
        /// </summary>
        /// <param name="dto"></param>
        void UpdateBackProcessDetail(ManufactureOrderProcessDetailDTO dto);
        /// <summary>
        /// Takes the full DTO, whereas UpdateStartedProperty below needs only the voucher id as a
        /// string.
        /// </summary>
        void UpdateFinishedProperty(ManufactureOrderDTO dto);

        void UpdateStartedProperty(string voucherID);

        /// <summary>
        /// Both audit checks accept the base DTO type from the alias above, not
        /// ManufactureOrderDTO, so any DTO subtype compiles here.
        /// </summary>
        void CheckAuditForWF(DTO manufactureOrderDTO);

        void CheckAuditForGZQ(DTO intendSaleOrderDTO);

        /// <summary>
        /// Validation declared with no return value, so any rejection must reach the caller some
        /// other way than a result.
        /// </summary>
        void ValidateModify(ManufactureOrderDTO manufactureOrderDTO);

        /// <summary>
        /// Each of these three validations reports controlRange, controlType and controlPwd through
        /// out parameters; an implementation must assign all three on every normal return, and the
        /// caller reads them after the call.
        /// </summary>
        void ValidateStockInControl(DTO newDTO, DTO oldDTO, out string controlRange, out string controlType, out string controlPwd);

        void ValidateProcessControl(DTO newDTO, DTO oldDTO, out string controlRange, out string controlType, out string controlPwd);

        void ValidateProcessDispatchControl(DTO newDto, DTO oldDto, out string controlRange, out string controlType, out string controlPwd);

        /// <summary>
        /// 订单编辑时，同步相关参照字段
        /// </summary>
        void SyncReferenceProperty(ManufactureOrderDTO newDTO, ManufactureOrderDTO oldDTO);

        /// <summary>
        /// 表头为同一组参照属性
        /// 表体为同一组参照属性
        /// </summary>
        /// <param name="dtoList"></param>
        void SyncReferencePropertyForDetail(IList<DTO> dtoList, bool isHasMaterialDetail = false);

        /// <summary>
        /// Three AutoCreate overloads: a string-keyed dictionary of RDRecordDTO, a list of base
        /// DTOs, or a single DTO; keys in the dictionary are unique by construction.
        /// </summary>
        void AutoCreate(Dictionary<string, RDRecordDTO> blueDispatchDic);

        void AutoCreate(IList<DTO> dtos);
        void AutoCreate(DTO dto);

        /// <summary>
        /// AutoDelete and AutoUpdate take the base DTO type; AutoUpdate receives both the new and
        /// the old state.
        /// </summary>
        void AutoDelete(DTO dto);

        void AutoUpdate(DTO newDto, DTO oldDto);
        #endregion

        #region 产品BOM变更
        /// <summary>
        /// 生产订单显示表体材料信息是否是产品BOM版本变更的物料
        /// </summary>
        /// <param name="idManufactureOrderDetailDTO">生产订单表体ID</param>
        bool IsAllInvertedMaterialOrAdditionalMaterial(object idManufactureOrderDetailDTO);
        /// <summary>
        /// 自动化修复使用
        /// </summary>
        /// <param name="dtos"></param>
        /// <param name="fieldNames"></param>
        /// <returns></returns>
        int UpdateProcessDetailDtos(List<ManufactureOrderProcessDetailDTO> dtos,List<string> fieldNames);

        #endregion
    }
}
