using System;
using System.Collections.Generic;
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.PR.DTO;
using Ufida.T.AA.DTO;
using System.Data;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IPriceStrategyService : IEntityService<PriceStrategyDTO>,
                                                   IPrintCount<PriceStrategyDTO>,
                                                   IEntityFindService<PriceStrategyDTO>
    {
        /// <summary>
        /// 批量取价
        /// </summary>
        /// <returns>价格追踪的结果</returns>
        PriceTraceDTO GetSalePrice(object departmentID, object customerID, object inventoryID, object unitID, DateTime voucherDate, decimal? inventoryCount, object idMarketingOrgan, object idWareHouse, object idBatchNum);

        /// <summary>
        /// 销售价格：部门 策略级次-客户:客户 客户分级:客户分级 客户节点:客户节点 部门:部门 部门节点:部门
        /// </summary>
        /// <returns>价格追踪的结果</returns>
        PriceTraceDTO GetSalePrice(DepartmentDTO departmentDTO, PartnerDTO partenerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, DateTime voucherDate, decimal? inventoryCount, object idMarketingOrgan, object idWareHouse, object idBatchNum);

        /// <summary>
        /// Same lookup as the overload before it, plus expiry and production dates, so that prices
        /// set per batch date can be matched; null dates leave that match out.
        /// </summary>
        PriceTraceDTO GetSalePrice(DepartmentDTO departmentDTO, PartnerDTO partenerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, DateTime voucherDate, decimal? inventoryCount, object idMarketingOrgan, object idWareHouse, object idBatchNum, DateTime? expiryDate, DateTime? productionDate);

        /// <summary>
        /// Returns the price strategy management settings that the lookups in this service follow.
        /// </summary>
        PriceStrategyDTO GetInstanceExt();

        #region 采购价格

        /// <summary>
        /// Looks up a purchase price from vendor, inventory and unit DTOs, with no date or
        /// quantity, so only prices that ignore those can match.
        /// </summary>
        PriceTraceDTO GetPurchasePrice(PartnerDTO vendorDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO);

        /// <summary>
        /// Same as the DTO overload, but takes bare IDs; the implementation has to load the related
        /// records itself.
        /// </summary>
        PriceTraceDTO GetPurchasePrice(object vendorID, object inventoryID, object unitID);

        /// <summary>
        /// Adds voucher date, quantity and marketing organ, so date ranges, quantity tiers and
        /// prices per organ can take part; a null quantity leaves the quantity tiers out.
        /// </summary>
        PriceTraceDTO GetPurchasePrice(object vendorID, object inventoryID, object unitID, DateTime voucherDate, decimal? inventoryCount,object idMarketingOrgan);
        
        /// <summary>
        /// 设置最近一次销售价格
        /// </summary>
        /// <param name="unitDTO"></param>
        /// <param name="inventoryDTO"></param>
        /// <param name="customerDTO"></param>
        /// <param name="departmentDTO"></param>
        /// <param name="priceTraceDTO"></param>
        void SetLastSalePrice(DepartmentDTO departmentDTO, PartnerDTO customerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, PriceTraceDTO priceTraceDTO);

        /// <summary>
        /// 设置最近一次销售价格
        /// </summary>
        /// <param name="unitDTO"></param>
        /// <param name="inventoryDTO"></param>
        /// <param name="customerDTO"></param>
        /// <param name="departmentDTO"></param>
        /// <param name="priceTraceDTO"></param>
        void SetLastSalePrice(DepartmentDTO departmentDTO, PartnerDTO customerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, PriceTraceDTO priceTraceDTO, bool IsHasTax);

        /// <summary>
        /// 设置最近一次采购价格
        /// </summary>
        /// <param name="vendorDTO"></param>
        /// <param name="inventoryDTO"></param>
        /// <param name="unitDTO"></param>
        /// <param name="priceDTO"></param>
        /// <param name="priceTraceDTO"></param>
        void SetLastPurchasePrice(PartnerDTO vendorDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, decimal? priceDTO, PriceTraceDTO priceTraceDTO);


        /// <summary>
        /// Writes the last purchase price back for every voucher row that matches whereOql under
        /// the given head ID; isHasTax chooses whether the tax-inclusive or the tax-exclusive price
        /// is recorded.
        /// </summary>
        void SetLastPurchasePrice(string tableName, object headID, object partnerID, string whereOql, bool isHasTax);
        #endregion


        #region 取客户、部门、供应商最近价格

        /// <summary>
        /// 取客户上次销售价
        /// </summary>
        /// <param name="customerDTO">客户的 DTO 实例</param>
        /// <param name="inventoryDTO">存货的 DTO 实例</param>
        /// <param name="unitDTO">单位的 DTO 实例</param>
        /// <returns>单价签核对五项管理属性(存货档案、单位档案、客户档案、扩展列长度、更改时间)进行价格追踪的结果</returns>
        PriceTraceDTO GetLastCustomerInventoryPrice(PartnerDTO customerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO);

        /// <summary>
        /// 取部门上次销售价
        /// </summary>
        /// <param name="departmentDTO">部门的 DTO 实例</param>
        /// <param name="inventoryDTO">存货的 DTO 实例</param>
        /// <param name="unitDTO">单位的 DTO 实例</param>
        /// <returns>单价签核对四项管理属性(存货档案、单位档案、部门档案、更改时间)进行价格追踪的结果</returns>
        PriceTraceDTO GetLastDepartmentInventoryPrice(DepartmentDTO departmentDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO);

        /// <summary>
        /// 取上次采购价
        /// </summary>
        /// <param name="vendorDTO">供应商的 DTO 实例</param>
        /// <param name="inventoryDTO">存货的 DTO 实例</param>
        /// <param name="unitDTO">单位的 DTO 实例</param>
        /// <returns>单价签核对四项管理属性(存货档案、单位档案、供应商档案、更改时间)进行价格追踪的结果</returns>
        PriceTraceDTO GetLastVendorInventoryPrice(PartnerDTO vendorDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO);

        #endregion

        #region 选择最低的、最高的销售价格和采购价格


        /// <summary>
        /// 选择最高的采购价
        /// </summary>
        /// <param name="vendorDTO">供应商的 DTO 实例</param>
        /// <param name="inventoryDTO">存货的 DTO 实例</param>
        /// <param name="unitDTO">单位的 DTO 实例</param>
        /// <param name="highestPrice">参数，最高的采购价</param>
        /// <param name="priceSource">参数，最高的采购价的价格来源</param>
        /// <returns>true 成功取到最高的采购价，false未取到最高的采购价</returns>
        bool GetHighestPurchasePrice(PartnerDTO vendorDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO,
                                     out decimal? highestPrice, out string priceSource);

        /// <summary>
        /// 选择最低的销售价
        /// </summary>
        /// <param name="departmentDTO">部门的 DTO 实例</param>
        /// <param name="customerDTO">客户的 DTO 实例</param>
        /// <param name="inventoryDTO">存货的 DTO 实例</param>
        /// <param name="unitDTO">单位的 DTO 实例</param>
        /// <param name="lowestPrice">参数,最低的销售价格</param>
        /// <param name="priceSource">参数,最低的销售价格的价格来源</param>
        /// <returns></returns>
        bool GetLowestSalePrice(DepartmentDTO departmentDTO, PartnerDTO customerDTO, InventoryDTO inventoryDTO,
                                UnitDTO unitDTO, out decimal? lowestPrice, out string priceSource);
        #endregion

        /// <summary>
        /// 通过客户和存货编码获取客户存货对照价格档案信息
        /// </summary>
        /// <param name="customerID"></param>
        /// <param name="inventoryCode"></param>
        /// <returns></returns>
        CustomerInventoryPriceDTO GetCustomerInventoryName(object customerID, object inventoryCode);

        /// <summary>
        /// 通过客户和存货id获取客户存货对照价格档案信息
        /// </summary>
        /// <param name="customerID"></param>
        /// <param name="inventoryID"></param>
        /// <returns></returns>
        CustomerInventoryPriceDTO GetCustomerInventoryCode(object customerID, object inventoryID);

        /// <summary>
        /// 通过客户和存货id和计量单位id获取客户存货对照价格档案信息
        /// </summary>
        /// <param name="customerID"></param>
        /// <param name="inventoryID"></param>
        /// <param name="unitID"></param>
        /// <returns></returns>
        CustomerInventoryPriceDTO GetCustomerInventoryCode(object customerID, object inventoryID, object unitID);

        /// <summary>
        /// 通过id主键获取客户存货对照价格信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        CustomerInventoryPriceDTO FindCustomerInventoryById(object id);

        /// <summary>
        /// 通过供应商和存货编码获取供应商存货对照价格档案信息
        /// </summary>
        /// <param name="vendorID"></param>
        /// <param name="inventoryCode"></param>
        /// <returns></returns>
        VendorInventoryPriceDTO GetVendorInventoryName(string vendorID, string inventoryCode);

        /// <summary>
        /// 通过供应商和存货id获取供应商存货对照价格档案信息
        /// </summary>
        /// <param name="vendorID"></param>
        /// <param name="inventoryID"></param>
        /// <returns></returns>
        VendorInventoryPriceDTO GetVendorInventoryCode(object vendorID, object inventoryID);

        /// <summary>
        /// 通过供应商和存货id和计量单位id获取供应商存货对照价格档案信息
        /// </summary>
        /// <param name="vendorID"></param>
        /// <param name="inventoryID"></param>
        /// <param name="unitID"></param>
        /// <returns></returns>
        VendorInventoryPriceDTO GetVendorInventoryCode(object vendorID, object inventoryID, object unitID);

        /// <summary>
        /// 通过id主键获取供应商存货对照价格信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        VendorInventoryPriceDTO FindVendorInventoryById(object id);

        /// <summary>
        /// 获取合同价
        /// </summary>
        /// <param name="idVendor">供应商（可为 null）</param>
        /// <param name="idInventory">存货（不能为 null）</param>
        /// <param name="idUnit">计量单位（不能为 null）：指自然计量单位和辅计量单位，采购暂不支持浮动换算率辅计量单位</param>
        /// <param name="currentDate">当前时间</param>
        /// <returns>合同价[no check formula]</returns>
        decimal? GetVendorAgreementPrice(object idVendor, object idInventory, object idUnit, DateTime currentDate);

        /// <summary>
        /// 该方法依赖后台板块库：零售价、保管账存u8.Inventory.Retailprice = tbStordetameter.Fretailprice 
        /// </summary>
        /// <param name="idInventory">存货（不能为 null）</param>
        /// <param name="idUnit">计量单位（不能为 null）：指自然计量单位和辅计量单位，采购暂不支持浮动换算率辅计量单位</param>
        /// <returns>合同价[no check formula]</returns>
        decimal? GetInventoryRetailPrice(object idInventory, object idUnit);

        #region 在价格模块内查看价格策略
        /// <summary>
        /// Returns the inventory price rows that match the OQL filter, for viewing price strategies
        /// inside the price module.
        /// </summary>
        IList FindInvPriceDTOs(string whereOql);

        /// <summary>
        /// Builds the text shown as the detail of a price strategy; the caption and hidden-caption
        /// pairs and the agreement discount are passed in, and only rows inside the start and end
        /// dates are used.
        /// </summary>
        string GenerateDetailPrice(int priceType, string whereOql, string agreementPrice, string agreementPriceHidden,
            decimal agreementDiscount, string transactionPrice, string transactionPriceHidden, DateTime dtStartDate, DateTime dtEndDate);

        /// <summary>
        /// Same as the overload before it, but works on a DTO list that the caller has already
        /// loaded instead of querying again.
        /// </summary>
        string GenerateDetailPrice(int priceType, string whereOql, object dtoList, DateTime dtStartDate, DateTime dtEndDate);

        /// <summary>
        /// Customer version of the detail text, without a date range.
        /// </summary>
        string GenerateCustomerDetailPrice(int priceType, string whereOql, string agreementPrice, string agreementPriceHidden, decimal agreementDiscount, string transactionPrice, string transactionPriceHidden);

        /// <summary>
        /// 构造客户级次对应的客户分级的价格策略的详情内容
        /// </summary>
        /// <param name="priceType">自动反审时的价格类型</param>
        /// <param name="whereOql">用于筛选参数</param>
        /// <param name="agreementPrice">协议价的标题</param>
        /// <param name="agreementPriceHidden"></param>
        /// <param name="agreementDiscount"></param>
        /// <param name="transactionPrice"></param>
        /// <param name="transactionPriceHidden"></param>
        /// <returns></returns>
        string GenerateCustomerClassDetailPrice(int priceType, string whereOql, string agreementPrice, string agreementPriceHidden, decimal agreementDiscount, string transactionPrice, string transactionPriceHidden);

        /// <summary>
        /// Returns the display name of a sale price strategy by its ID.
        /// </summary>
        string getPriceStragegyName(string id);

        /// <summary>
        /// Returns the display name of a purchase price strategy by its ID.
        /// </summary>
        string GetPurChasePriceStragegyName(string id);
        #endregion

        /// <summary>
        /// 取得门店存货价格【该模块已经取消】，应传参数为idMarketingOrganInventory(20.1版本以前)现在传参数为idMarketingOrgan
        /// </summary>
        /// <param name="idStore">门店</param>
        /// <param name="idInventory">存货id</param>
        /// <returns></returns>
        decimal? getStoreInventoryPriceRetail(string idStore, string idInventory, string idUnit);

        /// <summary>
        /// 取汇总单据中已选择促销标志
        /// </summary>
        bool GetPromotePriceInUse();

        /// <summary>
        /// 价格策略是否按计量单位等级折算价
        /// </summary>
        /// <returns></returns>
        bool GetInventoryLevelCountPriceInUse();

        /// <summary>
        /// 获取价格追踪对象（为期初直接传参，以取得价格追踪对象）
        /// </summary>
        /// <returns></returns>
        InventoryPriceTraceDTO GetInventoryPriceTrace(InventoryDTO inventoryDTO, UnitDTO unitDTO);

        /// <summary>
        /// Returns the price values that match the filter, as opposed to the full price DTOs that
        /// FindInvPriceDTOs returns.
        /// </summary>
        IList FindInvPriceDTOValue(string whereOql);

        /// <summary>
        /// 选择最低的销售价格通过目标
        /// </summary>
        /// <returns></returns>
        bool GetLowestSalePriceByTarget(DepartmentDTO departmentDTO, PartnerDTO customerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, int target, out decimal? lowestPrice, out string priceSource);

        /// <summary>
        /// 取最低销售价策略目标
        /// </summary>
        /// <param name="customerID">客户ID</param>
        /// <param name="departmentID">部门ID</param>
        /// <returns>参照：策略目标</returns>
        int GetLowestSalePriceTarget(object customerID, object departmentID);

        /// <summary>
        /// 取最高采购价策略目标，特别说明：原采购订单取的策略目标与其他单据不一样，兼容原来逻辑
        /// </summary>
        /// <param name="vendorID">供应商ID</param>
        /// <param name="isRequestOrder">是否采购订单</param>
        /// <returns>策略目标</returns>
        int GetHighestPurchasePriceTarget(object vendorID, bool isRequestOrder);

        /// <summary>
        /// 选择最高的采购价
        /// </summary>
        /// <returns>true 成功取到最高的采购价，false未取到最高的采购价</returns>
        bool GetHighestPurchasePriceByTarget(PartnerDTO vendorDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, int target, out       decimal? highestPrice, out string priceSource);

        /// <summary>
        /// 特别：【库存账管理】订货点周转率-最大库存-最低采购（如果过滤批次，启用现存量需加上本单的批次信息，防止取到其他批次的低价）
        /// 
        /// 选择最低的销售价格通过目标
        /// </summary>
        /// <param name="departmentDTO"></param>
        /// <param name="customerDTO"></param>
        /// <param name="inventoryDTO"></param>
        /// <param name="unitDTO"></param>
        /// <param name="target"></param>
        /// <param name="idWareHouse">机构ID，前台传值，如此单据中无机构，则传入Null</param>
        /// <param name="lowestPrice"></param>
        /// <param name="priceSource"></param>
        /// <returns></returns>
        bool GetLowestSalePriceByTarget(DepartmentDTO departmentDTO, PartnerDTO customerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, int target, object idWareHouse, out decimal? lowestPrice, out string priceSource, object idBatchNum);

        /// <summary>
        /// 选择最高的采购价
        /// 特别：【库存账管理】订货点周转率-最大库存-最低采购（如果过滤批次，启用现存量需加上本单的批次信息，防止取到其他批次的低价）
        /// </summary>
        /// <param name="vendorDTO">供应商</param>
        /// <param name="inventoryDTO">存货</param>
        /// <param name="unitDTO">单位</param>
        /// <param name="target">目标</param>
        /// <param name="idWareHouse">机构ID，前台传值，如此单据中无机构，则传入Null</param>
        /// <param name="highestPrice"></param>
        /// <param name="priceSource"></param>
        /// <returns></returns>
        bool GetHighestPurchasePriceByTarget(PartnerDTO vendorDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, int target, object idWareHouse, out decimal? highestPrice, out string priceSource,object idBatchNum);
        /// <summary>
        /// 批量获取促销级次和促销反冲
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        Dictionary<string, SaleSingleCashBackReturnDTO> GetPromotionPriceByBulk(QueryPromotionParameterDTO param);
        /// <summary>
        /// 获取促销级次价格
        /// </summary>
        /// <param name="promoteDTO"></param>
        /// <returns></returns>
        PriceTraceDTO GetPromotePriceByBasePrice(DepartmentDTO departmentDTO, SaleSingleCashBackReturnDTO promoteDTO, PartnerDTO partenerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, DateTime voucherDate, decimal? inventoryCount, object idWareHouse, object idBatchNumValue, object idMarketingOrgan);
        /// <summary>
        ///  选择价格传入changePropertyName以几决定取哪个价格
        /// </summary>
        /// <param name="departmentDTO"></param>
        /// <param name="partenerDTO"></param>
        /// <param name="inventoryDTO"></param>
        /// <param name="unitDTO"></param>
        /// <param name="voucherDate"></param>
        /// <param name="inventoryCount"></param>
        /// <param name="idMarketingOrgan"></param>
        /// <param name="idWareHouse"></param>
        /// <param name="idBatchNumValue"></param>
        /// <param name="changePropertyName">默认取销售报价",生产单位=“TransactionPrice”，日文版=“SundryPrice”，CabinetUnitPrice=“CabinetUnitPrice”,agreementPrice="协议价"</param>
        /// <param name="isGetPrice">拉单场景，获取不到，取原值</param>
        /// <returns></returns>
        PriceTraceDTO GetSalePriceChangeProperty(DepartmentDTO departmentDTO, PartnerDTO partenerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, DateTime voucherDate, decimal? inventoryCount, object idMarketingOrgan, object idWareHouse, object idBatchNumValue, string changePropertyName, out bool isGetPrice);

        /// <summary>
        /// Same as the overload before it, plus expiry and production dates for price matching by
        /// batch date; isGetPrice is set to false when no price was found, so the caller can keep
        /// its original value.
        /// </summary>
        PriceTraceDTO GetSalePriceChangeProperty(DepartmentDTO departmentDTO, PartnerDTO partenerDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, DateTime voucherDate, decimal? inventoryCount, object idMarketingOrgan, object idWareHouse, object idBatchNumValue, DateTime? expiryDate, DateTime? productionDate, string changePropertyName, out bool isGetPrice);

        /// <summary>
        /// 获取单位条码临时表名
        /// </summary>
        string GetInventotyUnitBarCodeTempTable();

        /// <summary>
        /// 获取单位条码临时表结果集Dic
        /// </summary>
        Dictionary<string, string> GetInventotyUnitBarCodeDic();

        /// <summary>
        /// 获取单位条码临时表结果集DataTable
        /// </summary>
        DataTable GetInventotyUnitBarCodeDataTable();

        /// <summary>
        /// 取最近销售价
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="IDs"></param>
        /// <param name="departmentDTO"></param>
        /// <param name="partnerDTO"></param>
        void SetLatestSalePrice(string tableName, List<string> IDs, DepartmentDTO departmentDTO, PartnerDTO partnerDTO, bool isHeaderQuaters = true);
        /// <summary>
        /// 取最近销售价
        /// </summary>
        void SetLatestSalePrice(string tableName, object headID, object departmentID, object partnerID, object partnerClassID, string whereOql, bool isHeaderQuaters = true);

        /// <summary>
        /// Outsourcing version of GenerateDetailPrice, using the same caption pairs, discount and
        /// date range.
        /// </summary>
        string GenerateOutSourcedDetailPrice(int priceType, string whereOql, string agreementPrice, string agreementPriceHidden,
                                      decimal agreementDiscount, string transactionPrice, string transactionPriceHidden, DateTime dtStartDate, DateTime dtEndDate);

        /// <summary>
        /// Outsourcing version of SetLastPurchasePrice for the rows that match whereOql.
        /// </summary>
        void SetLastOutSourcedPrice(string tableName, object headID, object partnerID, string whereOql, bool isHasTax);

        #region 委外价格

        /// <summary>
        /// isProcessOutSource chooses pricing per process, which uses processID, rather than
        /// pricing per inventory item.
        /// </summary>
        PriceTraceDTO GetOutSourcedPrice(object vendorID, object inventoryID, object unitID, object processID, DateTime voucherDate, bool isProcessOutSource);

        /// <summary>
        /// Returns false when no outsourced price is found, in which case the out values are not
        /// meaningful.
        /// </summary>
        bool GetHighestOutSourcedPrice(PartnerDTO vendorDTO, InventoryDTO inventoryDTO, UnitDTO unitDTO, ProcessDTO processDTO,
                                       out decimal? highestOutSourcedPrice, out string priceSource);
        #endregion
        /// <summary>
        /// Returns one dictionary per price row for the given inventory list at one store.
        /// </summary>
        List<Dictionary<string, object>> GetStoreInventoryPrice(string idStore, List<InventoryDTO> inventoryList);
        /// <summary>
        /// inventoryIds is a single string holding all the IDs, so its format must match what the
        /// implementation splits or embeds.
        /// </summary>
        List<Dictionary<string, object>> GetInventoryPrice(string inventoryIds);
        /// <summary>
        /// Returns null when the customer has no discount for the inventory item.
        /// </summary>
        decimal? GetCustomerInventoryDiscount(PartnerDTO partenerDTO, InventoryDTO inventoryDTO);
        
        /// <summary>
        /// Fills the dictionary passed in from the filter and returns it, so entries already in it
        /// with the same key can be replaced.
        /// </summary>
        Dictionary<string, InventoryPriceDTO> FindInvPriceDTOValue(string whereCondition, Dictionary<string, InventoryPriceDTO> dic);

        /// <summary>
        /// Deletes every price strategy row of the given marketing organ.
        /// </summary>
        void DeletePriceStratageByIdMarketingOrgan(string IdMarketingOrgan);

        /// <summary>
        /// 批量取单价 
        ///
        /// 外层循环会同时把人工价格、含税价格、无税价格等一起赋值
        /// 因此此方法不要进行拆分
        /// </summary>
        /// <param name="list"></param>
        /// <param name="changePropertyName"></param>
        /// <returns></returns>
        Dictionary<string, PriceTraceDTO> GetSalePriceCommonBatchNew(List<PriceStrateryParameterDTO> list, string changePropertyName);

        /// <summary>
        /// Service entry for the batch sale price lookup, with the same input list and changed
        /// property as GetSalePriceCommonBatchNew.
        /// </summary>
        Dictionary<string, PriceTraceDTO> GetSalePriceCommonBatchNewService(List<PriceStrateryParameterDTO> priceStrateryParameterDTOs, string changeProperty);
    }
}
