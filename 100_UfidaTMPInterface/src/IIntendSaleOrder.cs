using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.MP.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Ufida.T.MP.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 销售预订单接口
    /// </summary>
    public interface IIntendSaleOrder : IVoucherService<IntendSaleOrderDTO>, IEntityService<IntendSaleOrderDTO>, IPrintCount<IntendSaleOrderDTO>, IEntityFindService<IntendSaleOrderDTO>, IVoucherFindService<IntendSaleOrderDTO>
    {
        /// <summary>
        /// 查询出列表，用于下游引用
        /// </summary>
        /// <param name="headFields"></param>
        /// <param name="bodyFields"></param>
        /// <param name="voucherType"></param>
        /// <param name="whereOql"></param>
        /// <param name="headOrderFields"></param>
        /// <param name="bodyOrderFields"></param>
        /// <param name="dictParam"></param>
        UFTable[] FindForSelection(string headFields, string bodyFields, VoucherTypeDTO voucherType, string whereOql, string headOrderFields, string bodyOrderFields, Dictionary<string,object> dictParam);

        /// <summary>
        /// 查询出销售预订单详细表
        /// </summary>
        /// <param name="detailId">销售预订单详细表标识属性值</param>
        /// <returns>销售预订单详细表</returns>
        IntendSaleOrderDetailDTO FindDetailById(object detailId);

        /// <summary>
        /// 取得查询表单或明细DTO列表的查询条件
        /// </summary>
        /// <param name="voucherType">单据类型</param>
        /// <param name="dictParam">查询参数</param>
        /// <returns></returns>
        string GetFindCondition(VoucherTypeDTO voucherType, Dictionary<string, object> dictParam);

        /// <summary>
        /// 销售预订单历史数据还原
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="dictParam"></param>
        IntendSaleOrderDTO DistillHistoryData(IntendSaleOrderDTO dto, Dictionary<string,object> dictParam);

        /// <summary>
        /// 更新反馈信息到销售预订单
        /// </summary>
        /// <param name="newDto"></param>
        /// <param name="oldDto"></param>
        /// <param name="operationType"></param>
        void UpdateBack(DTO newDto, DTO oldDto, string operationType);

        /// <summary>
        /// 更新反馈信息到销售预订单详细表
        /// </summary>
        /// <param name="dto">销售预订单详细表</param>
        void UpdateBackDetail(IntendSaleOrderDetailDTO dto);

        /// <summary>
        /// 根据业务参照来源单据信息
        /// </summary>
        /// <param name="sourceVoucherId"></param>
        /// <param name="sourceVoucherType"></param>
        /// <param name="selectedFields"></param>
        /// <param name="orderFields"></param>
        /// <param name="relationPosition"></param>
        UFTable FindByRelation(object sourceVoucherId, VoucherTypeDTO sourceVoucherType, string selectedFields, string orderFields, int relationPosition);

        /// <summary>
        /// 查询表头，没有明细表相关信息
        /// </summary>
        /// <param name="id"></param>
        IntendSaleOrderDTO FindByIdWithOutDetail(object id);

        /// <summary>
        /// 没有权限校验，没有明细表相关信息
        /// </summary>
        /// <param name="id"></param>
        IntendSaleOrderDTO FindByIdWithOutDetailWithOutAuth(object id);

        /// <summary>
        /// 同步参照属性
        /// </summary>
        /// <param name="dtoList"></param>
        void SyncReferenceProperty(IList<DTO> dtoList);

        /// <summary>
        /// 手动查询
        /// </summary>
        /// <param name="selectedFields">查询字段</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="standandLevel">标准等级</param>
        /// <returns></returns>
        IList FindDetailList(string selectedFields, string whereOql, int standandLevel);

        /// <summary>
        /// 检查是否符合流程要求
        /// </summary>
        /// <param name="intendSaleOrderDTO"></param>
        void CheckAuditForWF(DTO intendSaleOrderDTO);

        /// <summary>
        /// 审核检查
        /// </summary>
        /// <param name="intendSaleOrderDTO"></param>
        void CheckAuditForGZQ(DTO intendSaleOrderDTO);
    }
}
