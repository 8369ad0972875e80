/*
 * Hooks around sales voucher events for delivery notes, sales dispatches and sales orders, plus
 * mobile audit and unaudit keyed by voucher type and id. The before-hooks return an object. The
 * matching after-hooks for delete, unaudit and order create take an object parameter, so a value
 * from the before-hook can be passed on. Audit also has separate PDA and mobile variants.
 */
using Ufida.T.SA.DTO;
using Ufida.T.ST.DTO;

namespace Ufida.T.B2BMall.Interface
{
    public interface IVoucherActionExt
    {
        /// <summary>
        /// 手机端审核单据后
        /// </summary>
        /// <param name="voucherType">单据类型</param>
        /// <param name="dtoId">Id</param>
        void AfterMobileAudit(string voucherType, int dtoId);

        /// <summary>
        /// 手机端取消审核后
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="dtoId"></param>
        void AfterMobileUnAudit(string voucherType, int dtoId);

        #region 销售发货单
        /// <summary>
        /// Pairs with AfterSaleDeliveryDelete, whose second parameter has the type this hook
        /// returns.
        /// </summary>
        object BeforeSaleDeliveryDelete(SaleDeliveryDTO dto);

        object BeforeSaleDeliveryUnAudit(SaleDeliveryDTO dto);

        /// <summary>
        /// Two unaudit overloads exist: this one also receives an object, such as the value
        /// BeforeSaleDeliveryUnAudit returns, and the other takes only the DTO.
        /// </summary>
        void AfterSaleDeliveryUnAudit(SaleDeliveryDTO dto, object obj);

        void AfterSaleDeliveryCreate(SaleDeliveryDTO dto);

        void AfterSaleDeliveryUpgrade(SaleDeliveryDTO dto);

        void AfterSaleDeliveryAudit(SaleDeliveryDTO dto);

        void AfterSaleDeliveryUnAudit(SaleDeliveryDTO dto);

        void AfterSaleDeliveryDelete(SaleDeliveryDTO dto, object obj);

        void AfterSaleDeliveryAuditForPDA(SaleDeliveryDTO dto);
        #endregion

        #region 销售出库单
        /// <summary>
        /// Pairs with AfterSaleDispatchDelete, which takes an object alongside the record.
        /// </summary>
        object BeforeSaleDispatchDelete(RDRecordDTO dto);

        void AfterSaleDispatchCreate(RDRecordDTO dto);

        void AfterSaleDispatchUpgrade(RDRecordDTO dto);

        void AfterSaleDispatchAudit(RDRecordDTO dto);

        void AfterSaleDispatchUnAudit(RDRecordDTO dto);

        void AfterSaleDispatchDelete(RDRecordDTO dto, object obj);

        void AfterSaleDispatchAuditForPDA(RDRecordDTO dto);
        #endregion 

        #region 销售订单
        /// <summary>
        /// Pairs with AfterSaleOrderCreate, whose second parameter matches this hook's return type.
        /// </summary>
        object BeforeSaleOrderCreate(SaleOrderDTO dto);

        void AfterSaleOrderCreate(SaleOrderDTO dto, object obj);
        void AfterSaleOrderUpgrade(SaleOrderDTO dto);

        void AfterSaleOrderAudit(SaleOrderDTO dto);

        void AfterSaleOrderUnAudit(SaleOrderDTO dto);

        void AfterSaleOrderDelete(SaleOrderDTO dto);

        void AfterSaleOrderDeleteForMobile(SaleOrderDTO dto);
        #endregion
    }
}
