/*
 * Declares the operations a voucher service for type M must offer on top of IVoucherService<M>:
 * running and re-running a voucher, filling it from source vouchers, options and rules, paged and
 * selection queries, algorithm steps with their error state, write-back, and clearing temporary
 * data. M must derive from the EAP DTO type and have a parameterless constructor. Only signatures
 * are given here, so results, side effects and call order come from each implementation.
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
    /// V615_PH1 MRP/PRA共用的基础服务接口 
    /// </summary>
    public interface IMrpPraVoucherService<M> : IVoucherService<M>
        where M : DTO, new()
    {
        /// <summary>
        /// Returns nothing, so any result of a run is seen through the voucher argument or later
        /// queries.
        /// </summary>
        void Run(M mrpVoucher);

        M ReRun(DTO voucherDTO);

        /// <summary>
        /// Overload of ReRun that also carries a source type as a string, unlike RunAlgorithm,
        /// which takes SourceTypeEnum.
        /// </summary>
        M ReRun(DTO voucherDTO, string sourceType);

        void SaveOption(DTO optionDTO);
        /// <summary>
        /// PRA从订单中取数据 支持从计划订单与采购申请取数据
        /// </summary>
        /// <param name="currentVoucher"></param>
        /// <param name="sourceVoucherId"></param>
        /// <param name="sourceVoucherType"></param>
        /// <returns></returns>
        M Convert(M currentVoucher, object sourceVoucherId, VoucherTypeDTO sourceVoucherType);
        /// <summary>
        /// MRP从订单中取数据 支持从计划订单与采购申请，生产订单，委外订单取数据
        /// </summary>
        /// <param name="currentVoucher"></param>
        /// <param name="sourceVoucherIds"></param>
        /// <param name="sourceVoucherType"></param>
        M ConvertFromSourceDetailIds(M currentVoucher, IList<object> sourceVoucherIds, VoucherTypeDTO sourceVoucherType);

        /// <summary>
        /// Returns nothing; takes an untyped list of details plus a runtime Type, so the element
        /// type is not checked at compile time.
        /// </summary>
        void ConvertToDestination(Type t, IList sourceDetails, DTO destinationVoucherType);

        DTO FindRule(DTO ruleType);

        void SaveRule(DTO ruleDTO);

        void UpdateBack(DTO dto, DTO olddto, string operation);

        //mrp/pra选择共用元数据
        UFTable FindByRelation(object relationVoucherId, VoucherTypeDTO voucherType, string selectedFields, string orderFields, int relationPosition);//mrp/pra选择共用元数据

        IList FindForSelection(Type t, string selectedFields, string whereOql, IDictionary<string, object> otherconditions);

        /// <summary>
        /// Reports the total row and page counts through out parameters while returning only the
        /// rows of the requested page.
        /// </summary>
        UFTable FindDetailPage(string selectedFields, out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize, string aggregateFields);//CMiV6.2小批量快速投料优化

        /// <summary>
        /// CMiV6.2小批量快速投料优化 服务层判断单据版本是否开启  匹配；从工序清单获取工序等
        /// </summary>
        /// <returns></returns>
        bool isUsedFreeItemsON();

        bool IsExecuting(M dto);

        void AQQuery(ITimeAqOption option);

        /// <summary>
        /// 统计结果汇总
        /// </summary>
        /// <param name="dto">DTO</param>
        /// <returns>state1:COUNT(*)物料总数；state2:SUM(state1)有现存量物料的总数；state3:SUM(state2)建议总数；state4:延期行数；state5:变更行数；state6:延期行数</returns>
        List<int> Statistics(M dto);

        //获得采购选择页面结果集 P3.5变更
       UFTable FindResultPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize, string selectedFields, string aggregateFields);

          /// <summary>
          /// Takes the same ITimeAqOption type as AQQuery, together with the voucher and an enum
          /// source type.
          /// </summary>
          void RunAlgorithm(M mrpPraVoucher, SourceTypeEnum sourceType, ITimeAqOption option);
        /// <summary>
        /// The isMrp flag is the only input that tells apart the step lists that QuerySteps and
        /// InitSteps work with.
        /// </summary>
        List<StepMessageDTO> QuerySteps(bool isMrp);


        void SetAlgorithmContext();

        /// <summary>
        /// 该步骤检测之间的检查
        /// </summary>
        /// <param name="voucher"></param>
        /// <param name="sourceType"></param>
        void IsCheck(M voucher, SourceTypeEnum sourceType);

        void InitSteps(bool isMrp);

        /// <summary>
        /// Voucher id plus noDeleteTable, a string naming what ClearData should leave in place.
        /// </summary>
        void ClearData(object voucherId, string noDeleteTable);

        string GetLastDemandingDate(object id);

        M FindByIdWithOutDetail(object id);
        bool IsExistVoucher(M voucher);
       /// <summary>
       /// Pages by begin and end index rather than by page number and size as FindDetailPage does,
       /// and returns a plain IList instead of a UFTable.
       /// </summary>
       IList FindDetailByPage(DTO detailDTO, int beginIndex, int endIndex, string selectField, string whereOql);

        /// <summary>
        /// MRP运行结果详情，反冲物料最高价报警增加过滤；
        /// MRP/PRA最高进价控制
        /// 可用于mrp/pra运行结果执行订单的最高价格控制
        /// </summary>
        /// <param name="t"></param>
        /// <param name="list"></param>
        /// <param name="msgUFTable"></param>
        /// <param name="controlMode"></param>
        /// <returns></returns>
          bool HighestPriceControl(Type t, IList list, out UFTable msgUFTable, out string controlMode);

        /// <summary>
        /// The failing step is reported as an int and the error code as a separate string.
        /// </summary>
        int GetMrpPraErrorStep();
        string GetMrpPraErrorCode();

        /// <summary>
        /// P3.5-020 回滚版本检查
        /// </summary>
        /// <param name="dto"></param>
        void RollbackUpdateBack(M dto);
        bool IsRunningUpdateBack();

        /// <summary>
        /// Filters the count with an OQL where string, like the other query members here.
        /// </summary>
        int FindTempDetailCount(string whereOql);
        void DeleteComputeVoucherTempData();
        int GetComputeVoucherCount(M dto);

        void DeleteConvertToDestionation();

        /// <summary>
        /// Takes the voucher id as an untyped object, as ClearData and GetLastDemandingDate do.
        /// </summary>
        void GenrateBomRelation(object idPraVoucherDTO);
        IList GetUnAuditBOM(object idMRPPRAVoucher, string idVoucherType);
    }
}
