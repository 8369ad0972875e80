using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.SM.VoucherSetting.DTO;
using Lanmeria.T.MiniProgram.Model.ExecutedInfo;
using Ufida.T.AA.DTO;

namespace Lanmeria.T.MiniProgram.Model
{
    /// <summary>
    /// 指小程序显示方案
    /// </summary>
    [Serializable]
    public class MiniProgramViewModel : ViewModelBase
    {
        /// <summary>
        /// 单据类型
        /// </summary>
        public VoucherTypeDTO VoucherType { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public EnumItem VoucherState { get; set; }
        
        /// <summary>
        /// 单据编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// 价税合计
        /// </summary>
        public decimal? TaxAmount { get; set; }

        /// <summary>
        /// 物流
        /// </summary>
        public string TransDocNo { get; set; }

        /// <summary>
        /// 物流
        /// </summary>
        public string DeliveryCode { get; set; }

        /// <summary>
        /// 物流
        /// </summary>
        public LogisticsNetworkDTO LogisticsNetwork { get; set; }

        /// <summary>
        /// 物流
        /// </summary>
        public string TransDriverName { get; set; }

        /// <summary>
        /// 物流
        /// </summary>
        public string TransVehicleInfo { get; set; }

        /// <summary>
        /// 物流
        /// </summary>
        public string TransDriverPhone { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>		
        public string LinkMan { get; set; }

        /// <summary>
        /// 收货联系电话
        /// </summary>		
        public string TelephoneNo { get; set; }

        /// <summary>
        /// 需求时间
        /// </summary>		
        public DateTime RequireDate { get; set; }

        /// <summary>
        /// 标题
        /// </summary>	
        public string Headline { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 	部分商品可报价
        /// </summary>
        public string CanPartQuotePrice { get; set; }

        /// <summary>
        /// 收货地区
        /// </summary>
        public string AcceptAddress { get; set; }

        /// <summary>
        /// 结算方式描述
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
        /// 询价方式
        /// </summary>
        public string QueryPriceStyle { get; set; }

        /// <summary>
        /// 执行状态
        /// </summary>
        public string ExecuteState { get; set; }

        /// <summary>
        /// 停止报价时间
        /// </summary>
        public string StopQuotePriceTime { get; set; }

        /// <summary>
        /// These collections are created up front so callers can add to them right away.
        /// Deserialized data may still replace them with null.
        /// </summary>
        public IList<MiniProgramDetailViewModel> miniProgramDetailViewModels = new List<MiniProgramDetailViewModel>();
    }

    /// <summary>
    /// Unlike the other models, this class and MiniProgramFreeItemViewModel are not marked
    /// Serializable, so binary serialization of a view model that holds them fails.
    /// </summary>
    public class MiniProgramDetailViewModel
    {
        /// <summary>
        /// 规格
        /// </summary>		
        public string Specification { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// 报价
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// 含税单价
        /// </summary>
        public decimal? TaxPrice { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// 价税合计
        /// </summary>
        public decimal? TaxAmount { get; set; }

        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        public IList<MiniProgramFreeItemViewModel> miniProgramFreeItemViewModels = new List<MiniProgramFreeItemViewModel>();
    }

    public class MiniProgramFreeItemViewModel
    {
        /// <summary>
        /// 自由项
        /// </summary>
        public EnumItem FreeItem { get; set; }
    }
}
