namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 单据类型: the named voucher types of the supply chain with their IDs (idvouchertype).
    /// SaleOrder (43) and PurchaseOrder (27) are the IDs the project's own SQL stores for them;
    /// 1 stands for "all" and 33 for the transfer voucher in the trace report's type lists. The
    /// code implies no ID for the other types: they are numbered in the order the code meets them,
    /// apart from those.
    /// </summary>
    public class VoucherType
    {
        public static readonly VoucherType MaterialDispatch = new VoucherType(2, "MaterialDispatch");
        public static readonly VoucherType DelegateDispatchVoucher = new VoucherType(3, "DelegateDispatchVoucher");
        public static readonly VoucherType ProductReceive = new VoucherType(4, "ProductReceive");
        public static readonly VoucherType ManufactureOrder = new VoucherType(5, "ManufactureOrder");
        public static readonly VoucherType OutSourceOrder = new VoucherType(6, "OutSourceOrder");
        public static readonly VoucherType DelegateReceiveVoucher = new VoucherType(7, "DelegateReceiveVoucher");
        public static readonly VoucherType OtherReceive = new VoucherType(8, "OtherReceive");
        public static readonly VoucherType OtherDispatchVoucher = new VoucherType(9, "OtherDispatchVoucher");
        public static readonly VoucherType SaleOrder = new VoucherType(43, "SaleOrder");
        public static readonly VoucherType SaleDelivery = new VoucherType(10, "SaleDelivery");
        public static readonly VoucherType SaleInvoice = new VoucherType(11, "SaleInvoice");
        public static readonly VoucherType SaleOut = new VoucherType(12, "SaleOut");
        public static readonly VoucherType ArapReceive = new VoucherType(13, "ArapReceive");
        public static readonly VoucherType IncomeVoucher = new VoucherType(14, "IncomeVoucher");
        public static readonly VoucherType ExpenseVoucher = new VoucherType(15, "ExpenseVoucher");
        public static readonly VoucherType ArapPreReciveToRecive = new VoucherType(16, "ArapPreReciveToRecive");
        public static readonly VoucherType ArapReciveToPayment = new VoucherType(17, "ArapReciveToPayment");
        public static readonly VoucherType ArapReciveToRecive = new VoucherType(18, "ArapReciveToRecive");
        public static readonly VoucherType PurchaseOrder = new VoucherType(27, "PurchaseOrder");
        public static readonly VoucherType PurchaseArrival = new VoucherType(19, "PurchaseArrival");
        public static readonly VoucherType PurchaseInvoice = new VoucherType(20, "PurchaseInvoice");
        public static readonly VoucherType PurchaseRequisition = new VoucherType(21, "PurchaseRequisition");
        public static readonly VoucherType PurchaseReceive = new VoucherType(22, "PurchaseReceive");
        public static readonly VoucherType ArapPayment = new VoucherType(23, "ArapPayment");
        public static readonly VoucherType ArapPrePaymentToPayment = new VoucherType(24, "ArapPrePaymentToPayment");
        public static readonly VoucherType ArapPaymentToPayment = new VoucherType(25, "ArapPaymentToPayment");

        public VoucherType()
        {
        }

        private VoucherType(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; private set; }

        public string Name { get; private set; }
    }
}
