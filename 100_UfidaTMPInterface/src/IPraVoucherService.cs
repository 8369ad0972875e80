using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.MP.DTO;


namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// Service for material requirement vouchers, adding priority, composition calculation,
    /// supply-demand suggestion and purchase link operations to the common voucher services.
    /// </summary>
    public interface IPraVoucherService : IMrpPraVoucherService<PraVoucherDTO>, IVoucherService<PraVoucherDTO>, IEntityService<PraVoucherDTO>, IPrintCount<PraVoucherDTO>, IEntityFindService<PraVoucherDTO>, IVoucherFindService<PraVoucherDTO>
    {
        //获取PraVoucherDTO单据，根据传入的条件，返填FK
        PraVoucherDTO Convert(PraVoucherDTO praVoucher, FindInventoryParameterDTO fip);

        /// <summary>
        /// Reads the material requirement priority header that SavePraSourceType writes back.
        /// </summary>
        PraSourceTypeDTO FindPraSourceType();

        /// <summary>
        /// 查找生产订单选项
        /// </summary>
        /// <returns>Ufida.T.MP.DTO.PraOptionDTO</returns>
        PraOptionDTO FindPraOption();

        /// <summary>
        /// 保存物料需求优先级。
        /// </summary>
        /// <param name="praSourceTypeDTO">物料需求计算单表头DTO</param>
        void SavePraSourceType(PraSourceTypeDTO praSourceTypeDTO);

        /// <summary>
        /// 查找构成计算表体
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>构成计算表体DTO集合</returns>
        IList<PraComputeVoucherDTO> FindPraComputeVoucher(object id);

        /// <summary>
        /// 查找供需建议表体
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>供需建议DTO集合</returns>
        IList<PraPurchaseSuggestionDTO> FindPraPurchaseSuggestion(object id);

        /// <summary>
        /// 查找供需建议表体
        /// </summary>
        /// <param name="idPraVoucherDTO">物料需求单ID</param>
        /// <param name="selectFields">查询列名</param>
        /// <returns>供需建议DTO集合</returns>
        IList<PraPurchaseSuggestionDTO> FindPraPurchaseSuggestion(string idPraVoucherDTO, string selectFields);

        /// <summary>
        /// 通过ID查询供需建议表体的DTO信息
        /// </summary>
        /// <param name="id">供需建议主键ID</param>
        /// <returns>供需建议DTO</returns>
        PraPurchaseSuggestionDTO FindPraPurchaseSuggestionByID(object id);

        /// <summary>
        /// 查找物料需求结果分析表头DTO对象
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>物料需求结果分析表头DTO详情</returns>
        PraResultDTO FindPraResultDTO(object id);

        /// <summary>
        /// 获取已选物料+需要转换仓库数量
        /// </summary>
        /// <returns>已选物料+需要转换仓库数量</returns>
        int GetPraWarehouseCount();

        /// <summary>
        /// 查找物料仓库转换参数配置列表
        /// </summary>
        /// <returns>物料仓库转换参数配置列表</returns>
        IList<PraWarehouseDTO> FindPraWarehouse();

        /// <summary>
        /// 获取来源单查询条件
        /// </summary>
        /// <param name="voucherType">单据类型</param>
        /// <param name="dictParam">条件参数集合</param>
        /// <returns>条件字符串</returns>
        string GetFindCondition(VoucherTypeDTO voucherType, Dictionary<string, object> dictParam);

        /// <summary>
        /// 获取建议单明细表
        /// </summary>
        /// <param name="selectedFields">查询列</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="withTraceAndRelationDetail">是否包含追溯与相关联明细</param>
        /// <returns>建议单明细集合</returns>
        IList FindSuggestionDetailList(string selectedFields, string whereOql, bool withTraceAndRelationDetail);

        /// <summary>
        /// 获取明细表
        /// </summary>
        /// <param name="selectedFields">查询列字符串</param>
        /// <param name="whereOql">查询条件</param>
        /// <returns>明细表集合</returns>
        IList FindSuggestionDetailList(string selectedFields, string whereOql);

        /// <summary>
        /// 查找物料建议结果
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>构成计算Count</returns>
        int FindSuggestionDetailCount(object id);

        /// <summary>
        /// 根据参数查询构成计算表明细
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>构成计算Count</returns>
        int FindPraComputerVoucherCount(object id);

        /// <summary>
        /// 查询物料建议列表合计行
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>合计字段集合</returns>
        Dictionary<string, string> GetGridTotalSum(object id);

        //由于DTO应该是对外部隐藏成员和方法，所以请不要直接使用成员名称的字符串
        /// <summary>
        /// 获取SelectField
        /// </summary>
        /// <param name="voucherName">DTO名</param>
        /// <param name="detailName">明细名</param>
        /// <returns>选择列</returns>
        string GetSelectField(string voucherName, string detailName);

        /// <summary>
        /// 查询物料需求结果分析
        /// </summary>
        /// <param name="whereOql">查询条件</param>
        /// <returns>物料需求结果分析明细行数</returns>
        int FindSuggestionDetailListCount(string whereOql);

        /// <summary>
        /// 更新需求分析临时信息集合
        /// </summary>
        /// <param name="updatedDatas">需求分析临时dto集合</param>
        void UpdateList(List<PraComputeVoucherTempDTO> updatedDatas);

        /// <summary>
        /// 通过ID获取需求分析临时数据信息
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>需求分析临时DTO</returns>
        PraComputeVoucherTempDTO GetExiseTempDTO(object id);

        /// <summary>
        /// 快速设置
        /// </summary>
        /// <param name="setting">快速设置使用到的信息体PraFormComputerSettingDTO</param>
        void QuickSettingByFromComputeVoucher(PraFormComputerSettingDTO setting);

        /// <summary>
        /// 清空所有BOM数据操作
        /// 删除单据对应的所有供需建议和构成计算记录
        /// </summary>
        void ClearAllBom();

        /// <summary>
        /// 查找相关联及追溯明细(分页显示)
        /// </summary>
        /// <param name="key">物流需求单ID</param>
        /// <param name="beginIndex">开始下标</param>
        /// <param name="endIndex">结束下标</param>
        /// <param name="selectField">查询列</param>
        /// <param name="whereOql">条件</param>
        /// <returns>相关联及追溯明细</returns>
        IList FindCTDDetailByPage(string key, int beginIndex, int endIndex, string selectField, string whereOql);

        /// <summary>
        /// 查找相关联及追溯明细个数
        /// </summary>
        /// <param name="key">物流需求单ID</param>
        /// <param name="whereOql">条件</param>
        /// <returns>相关联及追溯明细个数</returns>
        int FindCTDCount(string key, string whereOql);

        /// <summary>
        /// 查找所有CTD明细的ID集合
        /// </summary>
        /// <param name="key">物流需求单ID</param>
        /// <param name="whereOql">条件</param>
        /// <returns>明细ID集合</returns>
        IList FindCTDIDList(string key, string whereOql);

        /// <summary>
        /// 查询供需建议与采购请购单、采购订单关系
        /// </summary>
        /// <param name="key">物流需求单ID</param>
        /// <param name="whereOql">条件</param>
        /// <returns>供需建议与采购请购单、采购订单关系集合</returns>
        IList FindPraPurSuggestion2PurList(string key, string whereOql);

        /// <summary>
        /// 更新物料需求建议与采购请购单
        /// </summary>
        /// <param name="dto">物料需求建议与采购请购单信息DTO</param>
        void UpdatePraPurSuggestion2PurRequisition(PraPurSuggestion2PurRequisitionDTO dto);

        /// <summary>
        /// 更新物流物料建议与采购订单
        /// </summary>
        /// <param name="list">物流物料建议与采购订单信息集合</param>
        void UpdateUpdatePraPurSuggestion2Pur(IList list);

        /// <summary>
        /// 获取已有物料建议与采购请购单DTO信息
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <returns>物料建议与采购请购单DTO</returns>
        PraPurSuggestion2PurRequisitionDTO GetExisePraPurSuggestion2PurRequisitionDTO(object id);

        /// <summary>
        /// Gets the existing link record between a material requirement voucher and a purchase
        /// order, the order-side counterpart of GetExisePraPurSuggestion2PurRequisitionDTO.
        /// </summary>
        PraPurSuggestion2PurOrderDTO GetExisePraPurSuggestion2PurOrderDTO(object id);

        /// <summary>
        /// 获取已有物料建议与采购请购单DTO信息
        /// </summary>
        /// <param name="id">供需建议ID</param>
        /// <returns>物料建议与采购请购单DTO</returns>
        PraPurSuggestion2PurRequisitionDTO GetPraPurSuggestion2PurRequisitionDTOByIdpurchaseSuggestion(object id);

        /// <summary>
        /// Gets the purchase order link record by supply-demand suggestion ID rather than by
        /// voucher ID, the order-side counterpart of
        /// GetPraPurSuggestion2PurRequisitionDTOByIdpurchaseSuggestion.
        /// </summary>
        PraPurSuggestion2PurOrderDTO GetExisePraPurSuggestion2PurOrderDTOByIdpurchaseSuggestion(object id);

        /// <summary>
        /// 清空物料需求建议与采购订单数据
        /// </summary>
        /// <param name="key">物料需求ID</param>
        void ClearPraPurSuggestion2PurData(string key);



        /// <summary>
        /// 获取物料需求单当前最大编码
        /// </summary>
        /// <param name="key">物料需求单ID</param>
        /// <returns>物料需求单当前最大编码</returns>
        string FindMaxCode(string key);

        /// <summary>
        /// 获取唯一物料需求单ID
        /// </summary>
        /// <returns>唯一物料需求单ID</returns>
        int GetVoucherMaxID();

        /// <summary>
        /// 获取明细物料结果分析最大编号
        /// </summary>
        /// <param name="tableTemplateName">物料结果分析来源表体名</param>
        /// <returns>物料结果分析来源单编号</returns>
        string GetRRAResultNewRowIDCode(string tableTemplateName);

        /// <summary>
        /// 通过ID获取物料需求DTO，不包含从表
        /// </summary>
        /// <param name="id">物料需求单ID</param>
        /// <param name="detailNameList">子表表名集合</param>
        /// <returns>物料需求DTO</returns>
        PraVoucherDTO FindByIdWithOutDetail(object id, IList<string> detailNameList);
    }
}
