using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.MP.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// The costing order contract layers allocation, cost retrieval and reference checks on the
    /// standard voucher services.
    /// </summary>
    public interface ICostAllocationOrder : IVoucherService<CostAllocationOrderDTO>, IEntityService<CostAllocationOrderDTO>, IPrintCount<CostAllocationOrderDTO>, IEntityFindService<CostAllocationOrderDTO>, IVoucherFindService<CostAllocationOrderDTO>
    {
        /// <summary>
        /// 调用service带条件查询请求
        /// </summary>
        /// <param name="costCollectorObject">成本归集对象</param>
        /// <param name="sourceVoucherType">查询的源单类型</param>
        /// <param name="sourceDetailIds">查询条件中的源单条件</param>
        /// <param name="parameters">查询中的其他参数</param>
        /// <returns></returns>
        int SourceVoucherDetailIdsSel_isSumZero(string costCollectorObject, VoucherTypeDTO sourceVoucherType, IList<object> sourceDetailIds, Dictionary<string, object> parameters);

        /// <summary>
        /// 根据源单条件进行取数并显示
        /// </summary>
        /// <param name="previousDTO">当前单据</param>
        /// <param name="sourceVoucherType">查询的源单类型</param>
        /// <param name="sourceDetailIds">查询条件中的源单条件</param>
        /// <param name="parameters">查询中的其他参数</param>
        /// <returns></returns>
        CostAllocationOrderDTO ConvertFromSourceVoucherDetailIds(CostAllocationOrderDTO previousDTO, VoucherTypeDTO sourceVoucherType, IList<object> sourceDetailIds,
            Dictionary<string, object> parameters);

        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="dto"></param>
        void Allocation(CostAllocationOrderDTO dto);

        /// <summary>
        /// 是否生成凭证
        /// </summary>
        /// <returns></returns>
        bool IsCreateVoucher();

        /// <summary>
        /// 根据汇总单获取直接材料
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="action"></param>
        void GetDirectMaterial(CostAllocationOrderDTO dto,string action);

        /// <summary>
        /// 根据计件工资汇总单获取计件工资
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="action"></param>
        void GetPieceWageCost(CostAllocationOrderDTO dto, string action);

        /// <summary>
        /// 根据工序委外汇总表获取委外加工费
        /// </summary>
        /// <param name="dto"></param>
        void GetOutsourceCost(CostAllocationOrderDTO dto);

        /// <summary>
        /// 清空明细
        /// </summary>
        /// <param name="voucherId">诸如订单成本计算单ID</param>
        /// <param name="CurVoucherDate">核算金额计算截止日期</param>
        void ClearDetails(string voucherId, System.DateTime? CurVoucherDate);

        /// <summary>
        /// 删除明细行并获取Footer
        /// </summary>
        /// <param name="DetailId"></param>
        /// <returns></returns>
        string DetailRowDelete(string DetailId);
        
        /// <summary>
        /// 获取单据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        CostAllocationOrderDTO FindCostAllocationOrderDTOById(object id);

        /// <summary>
        /// 根据id查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        CostAllocationOrderDTO FindByIdWithOutDetail(object id);

        /// <summary>
        /// 更新直接材料费用
        /// </summary>
        /// <param name="voucherId">单据ID</param>
        /// <param name="detailId">订单成本计算单明细行ID</param>
        /// <param name="oldAssignedCost">原录入分摊金额</param>
        /// <returns></returns>
        CostAllocationOrderDTO UpdateDetailDirectMaterial(string voucherId, string detailId, decimal? oldAssignedCost);

        /// <summary>
        /// 根据凭证行标识查对应的订单核算凭证
        /// </summary>
        /// <param name="sourceVoucherId"></param>
        /// <param name="sourceVoucherType">查询类型</param>
        /// <param name="selectedFields">查询的字段，多个','分割</param>
        /// <param name="orderFields">排序的字段，多个','分割</param>
        /// <param name="relationPosition"></param>
        /// <returns></returns>
        UFTable FindByRelation(object sourceVoucherId, VoucherTypeDTO sourceVoucherType, string selectedFields,
            string orderFields, int relationPosition);

        
        /// <summary>
        /// 重算单里单据
        /// </summary>
        /// <param name="idCostAllocationDTO">订单核算单Id</param>
        void ReCostAssessForCostAllocationOrder(object idCostAllocationDTO);

        /// <summary>
        /// 根据单据Id查找，临时表用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isToTmp"></param>
        /// <returns></returns>
        CostAllocationOrderDTO FindById(object id,bool isToTmp);


        /// <summary>
        /// 检查订单核算单是否已经被材料领用单引用
        /// </summary>
        /// <param name="vouherId"></param>
        /// <returns></returns>
        bool CheckMaterialDispatchVoucherIsReferenced(object vouherId);

        /// <summary>
        /// 在取原因分析表使用，取生产工序汇总表加工费 --添加不保存
        /// </summary>
        /// <param name="voucherId"></param>
        /// <param name="detailId"></param>
        /// <param name="oldAssignedCost"></param>
        /// <returns></returns>
        CostAllocationOrderDTO UpdateDetailProcessSumOrder(string voucherId, string detailId, decimal? oldAssignedCost);
        /// <summary>
        /// 检查订单核算单是否已经被工序结算单引用
        /// </summary>
        /// <param name="vouherId"></param>
        /// <returns></returns>
        bool CheckProcessSettleVoucherIsReferenced(object vouherId);
    }
}
