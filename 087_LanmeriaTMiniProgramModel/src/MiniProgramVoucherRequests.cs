/*
 * Request types for voucher data, customer memos and parameter dictionaries, each built on
 * RequestBase's mobile and voucher identifiers. MiniProgramViewModelDataRequest bundles the
 * filters for list and detail queries: paging, voucher type, date range, several state strings, a
 * partner range and free-form RequestQueryDetailInfo conditions. None of these classes validates
 * or combines its fields; they only carry them to whoever reads the request.
 */
using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model
{
    /// <summary>
    /// Adds no members, so its whole input is the inherited mobile and voucher fields.
    /// </summary>
    [Serializable]
    public class MiniProgramCustomerMemoRequestBase : RequestBase
    {
        public MiniProgramCustomerMemoRequestBase() { }
    }

    [Serializable]
    public class MiniProgramGetParamDicsRequestBase : RequestBase
    {
        public MiniProgramGetParamDicsRequestBase() { }

        /// <summary>
        /// 指定的参数项
        /// </summary>
        public Dictionary<string, object> RequestParams { get; set; }
    }

    [Serializable]
    public class MiniProgramUpdateCustomerMemoRequest : RequestBase
    {
        public MiniProgramUpdateCustomerMemoRequest() { }

        /// <summary>
        /// 指定单号的参数
        /// </summary>
        public string MemoValue { get; set; }
    }

    /// <summary>
    /// VoucherId here is a separate property from the inherited VoucherID, since C# names are
    /// case-sensitive, and setting one leaves the other null.
    /// </summary>
    [Serializable]
    public class MiniProgramViewModelDataRequest : RequestBase
    {
        public MiniProgramViewModelDataRequest() { }

        public PageInfo PageInfo { get; set; }

        /// <summary>
        /// 是否查询详细信息
        /// </summary>
        public bool SearchDetail { get; set; }

        /// <summary>
        /// 数据id
        /// </summary>
        public string VoucherId { get; set; }

        public VoucherTypeInfo VoucherTypeInfo { get; set; }

        public DateInfo DateInfo { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string VoucherState { get; set; }

        /// <summary>
        /// 发货状态
        /// </summary>
        public string ShipStatus { get; set; }

        /// <summary>
        /// 入库状态
        /// </summary>
        public string VoucherInStockState { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string IdBusinessType { get; set; }

        /// <summary>
        /// 执行状态
        /// </summary>
        public string ExecuteState { get; set; }

        /// <summary>
        /// 往来单位范围
        /// </summary>
        public string PartnerInfos { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public List<RequestQueryDetailInfo> RequestQueryDetailInfo { get; set; }

        /// <summary>
        /// 是否产品共享页面进入
        /// </summary>
        public bool IsOrderShare { get; set; }
    }

    /// <summary>
    /// Value is typed object, so a consumer must check its runtime type before use; Code and Name
    /// are plain strings.
    /// </summary>
    public class RequestQueryDetailInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Id is a string separate from the inherited VoucherID, and ViewModelDisplaySolution brings a
    /// whole display solution with its item and executed-info lists.
    /// </summary>
    [Serializable]
    public class MiniProgramViewModelRequest : RequestBase
    {
        public MiniProgramViewModelRequest() { }

        /// <summary>
        /// 指定人ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 小程序显示方案
        /// </summary>
        public ViewModelDisplaySolution ViewModelDisplaySolution { get; set; }

    }

}
