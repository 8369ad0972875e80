using System;
using System.Collections.Generic;
using Ufida.T.SM.VoucherSetting.DTO;
using Lanmeria.T.MiniProgram.Model.Response;

namespace Lanmeria.T.MiniProgram.Model
{
    #region 列表
    /// <summary>
    /// Params has the same object-typed values as MiniProgramGetParamDicsResponse.
    /// </summary>
    [Serializable]
    public class MiniProgramViewModelDataListResponse : MiniProgramResponse
    {
        public MiniProgramViewModelDataListResponse() { }

        /// <summary>
        /// 分页信息
        /// </summary>
        public PageInfo PageInfo { get; set; }

        /// <summary>
        /// 返回参数值
        /// </summary>
        public List<MiniProgramViewModelDataResponse> MiniProgramViewModelDataResponses { get; set; }

        /// <summary>
        /// 返回参数值
        /// </summary>
        public Dictionary<string, object> Params { get; set; }
    }


    /// <summary>
    /// Every amount, quantity and date here is a preformatted string for display, so the mobile
    /// side should not parse them back for arithmetic. Id is an object and keeps whatever key type
    /// the source used.
    /// </summary>
    [Serializable]
    public class MiniProgramViewModelDataResponse : MiniProgramResponse
    {
        public MiniProgramViewModelDataResponse() { }

        /// <summary>
        /// 数据id
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// 单据类型名称
        /// </summary>
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public string VoucherDate { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string VoucherStateName { get; set; }

        /// <summary>
        /// 执行状态
        /// </summary>
        public string ExecuteStateName { get; set; }

        /// <summary>
        /// 当前单据状态码
        /// </summary>
        public string CurrentVoucherState { get; set; }

        /// <summary>
        /// 单据状态列表
        /// </summary>
        public List<string> VoucherStateList { get; set; }

        /// <summary>
        /// 单据编码
        /// </summary>
        public string VoucherCode { get; set; }

        /// <summary>
        /// 配送方式
        /// </summary>
        public string DistributionMode{ get; set; }

        /// <summary>
        /// 往来单位编码
        /// </summary>
        public string PartnerCode { get; set; }

        /// <summary>
        /// 往来单位名称
        /// </summary>
        public string PartnerName { get; set; }

        /// <summary>
        /// 单据金额
        /// </summary>
        public string Amount { get; set; }

        /// <summary>
        /// 价税合计
        /// </summary>
        public string TaxAmount { get; set; }

        /// <summary>
        /// 物流网络商编码
        /// </summary>
        public string LogisticsCode { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        public string TransDocNo { get; set; }

        /// <summary>
        /// 折扣额
        /// </summary>
        public string DiscountAmount { get; set; }

        /// <summary>
        /// 物流公司名称
        /// </summary>
        public string LogisticsNetworkName { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string TransVehicleInfo { get; set; }

        /// <summary>
        /// 驾驶员手机号
        /// </summary>
        public string TransDriverPhone { get; set; }

        /// <summary>
        /// 物流公司
        /// </summary>
        public string LogisticsCampany { get; set; }

        /// <summary>
        /// 销售员
        /// </summary>
        public string SaleSendPersonName { get; set; }

        /// <summary>
        /// 自定义仓库
        /// </summary>
        public string TruckName { get; set; }

        /// <summary>
        /// 开票状态
        /// </summary>
        public string VoucherSaleInvoiceState { get; set; }

        /// <summary>
        /// 发货状态
        /// </summary>
        public string VoucherSaleOutState { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        public string VoucherAuditState { get; set; }

        /// <summary>
        /// 销售状态
        /// </summary>
        public string VoucherSaleState { get; set; }

        /// <summary>
        /// 审核日期
        /// </summary>
        public string VoucherAuditedDate { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        public string TotalQuantity { get; set; }

        /// <summary>
        /// 总出库数量
        /// </summary>
        public string TotalSaleOutQuantity { get; set; }

        /// <summary>
        /// 未出库数量
        /// </summary>
        public string NotSaleOutQuantity { get; set; }

        /// <summary>
        /// 销售单据的编码
        /// </summary>
        public string SaleInvoiceVoucherCode { get; set; }

        /// <summary>
        /// 销售发票的单号
        /// </summary>
        public string SaleInvoiceVoucherNo { get; set; }

        /// <summary>
        /// 验收日期
        /// </summary>
        public string AcceptDate { get; set; }

        /// <summary>
        ///   联系人
        /// </summary>		
        public string LinkMan { get; set; }

        /// <summary>
        ///   客户联系方式
        /// </summary>		
        public string LinkTelphone { get; set; }

        /// <summary>
        ///   需求时间
        /// </summary>		
        public string RequireDate { get; set; }

        /// <summary>
        /// 标题
        /// </summary>	
        public string Headline { get; set; }

        /// <summary>
        /// 币种名称显示
        /// </summary>
        public string CurrencyName { get; set; }

        /// <summary>
        ///   价格是否含税
        /// </summary>		
        public string TaxFlag { get; set; }

        /// <summary>
        /// 	商品的部分可以报价
        /// </summary>
        public string CanPartQuotePrice { get; set; }

        /// <summary>
        /// 收货地点
        /// </summary>
        public string AcceptAddress { get; set; }

        /// <summary>
        /// 结算方式
        /// </summary>
        public string PayTypeDescription { get; set; }

        /// <summary>
        /// 送货条件
        /// </summary>
        public string DeleveredConditions { get; set; }

        /// <summary>
        /// 对供应商的要求
        /// </summary>
        public string RequirementToVendor { get; set; }

        /// <summary>
        ///   询价方式
        /// </summary>		
        public string QueryPriceStyle { get; set; }

        /// <summary>
        /// 停止报价日期
        /// </summary>
        public string StopQuotePriceTime { get; set; }

        /// <summary>
        /// 预计到货日期
        /// </summary>
        public string EstimatedDeliveryDate { get; set; }

        /// <summary>
        /// 报价截止日期
        /// </summary>
        public string PriceExpiryDate { get; set; }

        /// <summary>
        /// 发货方式
        /// </summary>
        public string DeliveryStyle { get; set; }

        /// <summary>
        /// 单据明细
        /// </summary>
        public List<MiniProgramViewModelDetailResponse> MiniProgramViewModelDetailResponses { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 客户备注
        /// </summary>
        public string CustomerMemo { get; set; }

        /// <summary>
        /// Written with the namespace prefix so it is clear which ExecuteResponse type is meant.
        /// </summary>
        public Response.ExecuteResponse ExecuteResponse { get; set; }

        /// <summary>
        /// Stays null unless the builder fills it. It holds extra state for the current voucher.
        /// </summary>
        public OtherResponse OtherResponse { get; set; }

        public string LogisticsStatus { get; set; }

        public string SourceMarketingOrganCode { get; set; }

        public string SourceMarketingOrgan { get; set; }
    }

    /// <summary>
    /// 单据明细
    /// </summary>
    [Serializable]
    public class MiniProgramViewModelDetailResponse : MiniProgramResponseBase
    {
        /// <summary>
        /// Detail lines inherit the parallel dynamic key and value lists, so extra columns travel
        /// as pairs with matching indexes.
        /// </summary>
        public MiniProgramViewModelDetailResponse() { }

        /// <summary>
        /// 明细id
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// 存货条码
        /// </summary>
        public string InventoryBarCode { get; set; }

        /// <summary>
        /// 存货编码和存货名称
        /// </summary>
        public string InventoryCodeName { get; set; }

        /// <summary>
        /// 存货编码
        /// </summary>
        public string InventoryCode { get; set; }

        /// <summary>
        /// 存货名称
        /// </summary>
        public string InventoryName { get; set; }

        /// <summary>
        /// 存货规格型号
        /// </summary>
        public string InventorySpecification { get; set; }

        /// <summary>
        /// 存货图片
        /// </summary>
        public string InventoryImageFile { get; set; }

        /// <summary>
        /// 存货图片
        /// </summary>
        public string InventoryDefaultImageUrl { get; set; }

        /// <summary>
        /// 	数量
        /// </summary>
        public string Quantity { get; set; }

        /// <summary>
        /// 	辅计量数量
        /// </summary>
        public string Quantity2 { get; set; }

        /// <summary>
        /// 	换算率
        /// </summary>
        public string UnitExchangeRate { get; set; }

        /// <summary>
        /// 报价上限
        /// </summary>
        public string OrigCeilingPrice { get; set; }

        /// <summary>
        /// 自由项0
        /// </summary>
        public string Freeitem0 { get; set; }

        /// <summary>
        /// 	自由项1
        /// </summary>
        public string Freeitem1 { get; set; }

        /// <summary>
        /// 	自由项2
        /// </summary>
        public string Freeitem2 { get; set; }

        /// <summary>
        /// 自由项3
        /// </summary>
        public string Freeitem3 { get; set; }

        /// <summary>
        /// 	自由项4
        /// </summary>
        public string Freeitem4 { get; set; }

        /// <summary>
        /// 	自由项5
        /// </summary>
        public string Freeitem5 { get; set; }

        /// <summary>
        /// 	自由项6
        /// </summary>
        public string Freeitem6 { get; set; }

        /// <summary>
        /// 	自由项7
        /// </summary>
        public string Freeitem7 { get; set; }

        /// <summary>
        /// 	自由项8
        /// </summary>
        public string Freeitem8 { get; set; }

        /// <summary>
        /// 	自由项9
        /// </summary>
        public string Freeitem9 { get; set; }

        /// <summary>
        /// 	单价
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// 	含税单价
        /// </summary>
        public string TaxPrice { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public string Amount { get; set; }

        /// <summary>
        /// 	价税合计
        /// </summary>
        public string TaxAmount { get; set; }

        /// <summary>
        /// 	计价数量
        /// </summary>
        public string CountQuantity { get; set; }

        /// <summary>
        /// 	备注
        /// </summary>
        public string DetailMemo { get; set; }

        /// <summary>
        /// 	没交货数量
        /// </summary>
        public string NoDeliveryQuantity { get; set; }

        /// <summary>
        /// 折后单价
        /// </summary>
        public string OrigDiscountPrice { get; set; }

        /// <summary>
        /// 	税率
        /// </summary>
        public string TaxRate { get; set; }

        /// <summary>
        /// 	含税单价
        /// </summary>
        public string OrigTaxPrice { get; set; }

        /// <summary>
        /// 明细折扣额
        /// </summary>
        public string OrigDiscountAmount { get; set; }

        /// <summary>
        /// 	税额
        /// </summary>
        public string OrigTax { get; set; }

        /// <summary>
        /// 	价税合计
        /// </summary>
        public string OrigTaxAmount { get; set; }

        /// <summary>
        /// The property name starts with a lowercase letter, so the JSON key differs from the
        /// sibling property OtherResponse on the header response.
        /// </summary>
        public OtherResponse otherResponse { get; set; }
    }

    [Serializable]
    public class OtherResponse
    {
        public bool CurrentVoucherHasSource { get; set; }

        public string VoucherStateName { get; set; }
    }

    #endregion 列表
}
