/*
 * Execute-state sections grouped by voucher kind. Each class derives from the empty
 * ExecuteStateResponse, so its instances can sit in ExecuteResponse.ExecuteStateResponses. Each
 * class only bundles section objects from the sibling ExecuteState namespace, which the
 * ExecuteState. prefix reaches because this namespace sits under Response. All four include
 * AuditInfo, the other sections differ by voucher kind, and every section starts null.
 */
using System;

namespace Lanmeria.T.MiniProgram.Model.Response.VoucherExecuteState
{ 
    /// <summary>
    /// Three sections: audit, ship status and receive. It lacks the quality-arrival and arrival
    /// sections that PurchaseOrderExecuteInfo adds.
    /// </summary>
    [Serializable]
    public class PurchaseArrivalExecuteInfo : ExecuteStateResponse
    {
        public ExecuteState.AuditInfo AuditInfo { get; set; }
        public ExecuteState.ShipStatusInfo ShipStatusInfo { get; set; }
        public ExecuteState.ReceiveInfo ReceiveInfo { get; set; }
    }

    /// <summary>
    /// The only class here carrying ArrivalInfo, whose ConvertByDic fills its lists from a state
    /// dictionary.
    /// </summary>
    [Serializable]
    public class PurchaseOrderExecuteInfo : ExecuteStateResponse
    {
        #region 属性
        /// <summary>
        /// 审核信息
        /// </summary>
        public ExecuteState.AuditInfo AuditInfo { get; set; }
        /// <summary>
        /// 发货信息
        /// </summary>
        public ExecuteState.ShipStatusInfo ShipStatusInfo { get; set; }
        /// <summary>
        /// 收货信息
        /// </summary>
        public ExecuteState.ReceiveInfo ReceiveInfo { get; set; }
        /// <summary>
        /// 入库信息
        /// </summary>
        public ExecuteState.QualityArrivalInfo QualityArrivalInfo { get; set; }
        /// <summary>
        /// 验收信息
        /// </summary>
        public ExecuteState.ArrivalInfo ArrivalInfo { get; set; }
        #endregion
    }
    
    /// <summary>
    /// Four sections. It shares AuditInfo, DispatchInfo and SaleInvoiceInfo with
    /// SaleOrderExecuteInfo and adds SettleInfo, which the order class lacks.
    /// </summary>
    [Serializable]
    public class SaleDeliveryExecuteInfo : ExecuteStateResponse
    {
        #region 属性
        /// <summary>
        /// 审核信息
        /// </summary>
        public ExecuteState.AuditInfo AuditInfo { get; set; }
        /// <summary>
        /// 结算信息
        /// </summary>
        public ExecuteState.SettleInfo SettleInfo { get; set; }
        /// <summary>
        /// 配送信息
        /// </summary>
        public ExecuteState.DispatchInfo DispatchInfo { get; set; }
        /// <summary>
        /// 开票信息
        /// </summary>
        public ExecuteState.SaleInvoiceInfo SaleInvoiceInfo { get; set; }
        #endregion
    }
    
    /// <summary>
    /// Seven sections, the most of the four. Its DeliveryInfo is the type whose ConvertByDic builds
    /// delivery rows from a dictionary.
    /// </summary>
    [Serializable]
    public class SaleOrderExecuteInfo : ExecuteStateResponse
    {
        #region 属性
        /// <summary>
        /// 审核信息
        /// </summary>
        public ExecuteState.AuditInfo AuditInfo { get; set; }

        /// <summary>
        /// 发货信息
        /// </summary>
        public ExecuteState.DeliveryInfo DeliveryInfo { get; set; }
        /// <summary>
        /// 订阅信息
        /// </summary>
        public ExecuteState.SubScriptInfo SubScriptInfo { get; set; }
        /// <summary>
        /// 配送信息
        /// </summary>
        public ExecuteState.DispatchInfo DispatchInfo { get; set; }
        /// <summary>
        /// 开票信息
        /// </summary>
        public ExecuteState.SaleInvoiceInfo SaleInvoiceInfo { get; set; }
        /// <summary>
        /// 生产预算信息
        /// </summary>
        public ExecuteState.PUInfo PUInfo { get; set; }
        /// <summary>
        /// 物料需求单信息
        /// </summary>
        public ExecuteState.MPInfo MPInfo { get; set; }
        #endregion
    }
}
