namespace Resources {
    public partial class ST {

        /// <summary>
        ///   查找类似 [进销存] - 产品收货单统计表 的本地化字符串。
        /// </summary>
        public static string ClientTip_ProductReceiveSumRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_ProductReceiveSumRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 产品收货单 的本地化字符串。
        /// </summary>
        public static string ClientTip_ProductReceiveVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_ProductReceiveVoucherEdit_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标题：[采购收货单] 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSPurchaseReceiveVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_PSPurchaseReceiveVoucherEdit_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购收货单 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSPurchaseReceiveVoucherEdit_title2 {
            get {
                return ResourceManager.GetString("ClientTip_PSPurchaseReceiveVoucherEdit_title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划发货日期不能为空 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSSaleDispatchVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_PSSaleDispatchVoucherEdit_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量不能为0 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSSaleDispatchVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_PSSaleDispatchVoucherEdit_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有选择销售发货单 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSSaleDispatchVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_PSSaleDispatchVoucherEdit_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划发货日期不能大于计划收货日期 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSSaleDispatchVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_PSSaleDispatchVoucherEdit_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可用的数据 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSSaleDispatchVoucherEdit_06 {
            get {
                return ResourceManager.GetString("ClientTip_PSSaleDispatchVoucherEdit_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 税率不能为空 的本地化字符串。
        /// </summary>
        public static string ClientTip_PSSaleDispatchVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_PSSaleDispatchVoucherEdit_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 采购收货明细表 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseReceiveDetailRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseReceiveDetailRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 采购收货单统计表 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseReceiveSumRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseReceiveSumRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划收货数量不能大于采购订单未转量 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseReceiveVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseReceiveVoucherEdit_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据明细里的日期必须大于主表日期 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseReceiveVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseReceiveVoucherEdit_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 此税率一定为0 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseReceiveVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseReceiveVoucherEdit_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请修改发票单价不能为0 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseReceiveVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseReceiveVoucherEdit_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购收货单 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseReceiveVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseReceiveVoucherEdit_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购结算单 的本地化字符串。
        /// </summary>
        public static string ClientTip_PurchaseSettleVoucherAdvancedSearch_title {
            get {
                return ResourceManager.GetString("ClientTip_PurchaseSettleVoucherAdvancedSearch_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [存货核算] - 暂估应付流水账 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDRunningAccountRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_RDRunningAccountRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [存货核算] - 单据收发流水账 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDRunningAccountRpt_Title1 {
            get {
                return ResourceManager.GetString("ClientTip_RDRunningAccountRpt_Title1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 存货收发存明细表(多计价) 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryDetailRpt {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryDetailRpt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryDetailRpt_01 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryDetailRpt_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryDetailRpt_02 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryDetailRpt_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryDetailRpt_03 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryDetailRpt_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryDetailRpt_04 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryDetailRpt_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库名称:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryDetailRpt_05 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryDetailRpt_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计价方式: 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryDetailRpt_06 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryDetailRpt_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类：全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_01 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库名称：全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_02 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账簿: 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_03 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类：全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_04 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类：全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_05 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库名称：全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_06 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账簿：001 库存账簿 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_061 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计价方式: 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryRpt_07 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryRpt_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 存货成本汇总表(多计价) 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_01 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_02 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_03 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_04 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库名称:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_05 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计价方式: 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_06 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示规则： 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_07 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账簿： 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSInventoryTotalRpt_08 {
            get {
                return ResourceManager.GetString("ClientTip_RDSInventoryTotalRpt_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 金额 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_Amount {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位成本 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_AvgPrice {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_AvgPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 基本单位数量 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_BaseQuantity {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_BaseQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 蓝字 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_blueVoucher {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_blueVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本期累计 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_CurrOutBound {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_CurrOutBound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本期累计 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_CurrStorage {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_CurrStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本期合计 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_EndOfUnused {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_EndOfUnused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 2 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_Error {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未过账 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_redVoucher {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_redVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本期累计 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_SubQuantity {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_SubQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合计 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSSummaryRpt_Total {
            get {
                return ResourceManager.GetString("ClientTip_RDSSummaryRpt_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计科目：全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSTempValueRpt_01 {
            get {
                return ResourceManager.GetString("ClientTip_RDSTempValueRpt_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSTraceRpt_01 {
            get {
                return ResourceManager.GetString("ClientTip_RDSTraceRpt_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSTraceRpt_02 {
            get {
                return ResourceManager.GetString("ClientTip_RDSTraceRpt_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSTraceRpt_03 {
            get {
                return ResourceManager.GetString("ClientTip_RDSTraceRpt_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_RDSTraceRpt_04 {
            get {
                return ResourceManager.GetString("ClientTip_RDSTraceRpt_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 客户名称:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_001 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 供应商名称:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_002 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_003 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_004 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_005 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_006 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_007 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_008 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_009 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 开始结束日期超过30天将会查询出过多的数据，可能导致报表失败！ 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_010 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计月份:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_011 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计月份:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_012 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计科目:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_013 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计月份:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_014 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 年度:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_015 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计月份:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_016 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 年度:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_017 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_018 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_019 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_020 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 核算业务类型:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_021 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_022 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_023 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_024 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_025 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_026 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 年度月份:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_027 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计月份:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_028 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计月份:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_029 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_RE10 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_RE10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类:全部 的本地化字符串。
        /// </summary>
        public static string ClientTip_ReportUrlHelper_RE20 {
            get {
                return ResourceManager.GetString("ClientTip_ReportUrlHelper_RE20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该单据已生成核算单，不能进行重启核算。 的本地化字符串。
        /// </summary>
        public static string ClientTip_RestartCostingVoucher_01 {
            get {
                return ResourceManager.GetString("ClientTip_RestartCostingVoucher_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前会计月份 的本地化字符串。
        /// </summary>
        public static string ClientTip_RestartCostingVoucher_02 {
            get {
                return ResourceManager.GetString("ClientTip_RestartCostingVoucher_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [核算管理]营业情况表 的本地化字符串。
        /// </summary>
        public static string ClientTip_RevenueCostAnalysisRPT_Title {
            get {
                return ResourceManager.GetString("ClientTip_RevenueCostAnalysisRPT_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 销售发货单明细表 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchDetailRpt_title {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchDetailRpt_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 销售发货单统计表 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchSumRpt_title {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchSumRpt_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划发货数量不能大于销售订单未转量。 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 “计划发货日期”不能为空。 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量不能为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_SaleDispatchVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 税率不能为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量不能为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购价加远期损耗加采购其它费用不能为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 此税率一定为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_09 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请修改发票单价不能为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_SaleDispatchVoucherEdit_10 {
            get {
                return ResourceManager.GetString("ClientTip_SaleDispatchVoucherEdit_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划生产数量不能大于客户需求订单未转量。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 “计划生产日期”不能为空。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 明细里[物流园](或属性、领料倍数、料废比例、计划比例)的数据已发生变化，请检查。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改状态后的汇总统计数量[{0}]与单据明细[{1}]纪录[{2}]不相符的，请检查并调整列头[{3}]统计方式。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料分类未定义。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能重复添加相同物料。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_06 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 第[{0}]行不能选择重复的客户需求订单明细。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 客户需求订单不能为空。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该底程单存在一个一对多组装关系，该组装关系涉及的半成品中，没有维护组装公式，不适合随意修改数量。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_09 {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该底程单对应的组合物料的组装公式格式不符合组装规范，请联系管理员。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShapeVoucherEdit_FormulaMust {
            get {
                return ResourceManager.GetString("ClientTip_ShapeVoucherEdit_FormulaMust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分摊费用单 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShareExpenseVoucherAdvancedSearch_title {
            get {
                return ResourceManager.GetString("ClientTip_ShareExpenseVoucherAdvancedSearch_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误:发票金额为-需求数量为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShareExpenseVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_ShareExpenseVoucherEdit_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误:发票金额为-没有产品收货数量. 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShareExpenseVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_ShareExpenseVoucherEdit_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 税率不能为0. 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShareExpenseVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_ShareExpenseVoucherEdit_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 报账日期不能为空。 的本地化字符串。
        /// </summary>
        public static string ClientTip_ShareExpenseVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_ShareExpenseVoucherEdit_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [存货核算] - 存货暂估统计表 的本地化字符串。
        /// </summary>
        public static string ClientTip_TempValueBalanceRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_TempValueBalanceRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 列不能是[发货仓库]. 的本地化字符串。
        /// </summary>
        public static string ClientTip_TransVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_TransVoucherEdit_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 币别不能为空！. 的本地化字符串。
        /// </summary>
        public static string ClientTip_TransVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_TransVoucherEdit_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 汇率不能为0！. 的本地化字符串。
        /// </summary>
        public static string ClientTip_TransVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_TransVoucherEdit_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量小于等于0！. 的本地化字符串。
        /// </summary>
        public static string ClientTip_TransVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_TransVoucherEdit_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 库存数量:. 的本地化字符串。
        /// </summary>
        public static string ClientTip_TransVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_TransVoucherEdit_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 受托发货单明细表 的本地化字符串。
        /// </summary>
        public static string DelegateDispatchDetailRpt_Title {
            get {
                return ResourceManager.GetString("DelegateDispatchDetailRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标题：[进销存] - 受托发货单统计表 的本地化字符串。
        /// </summary>
        public static string DelegateDispatchSum_Title {
            get {
                return ResourceManager.GetString("DelegateDispatchSum_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 受托发货单统计表 的本地化字符串。
        /// </summary>
        public static string DelegateDispatchSumRpt_Title {
            get {
                return ResourceManager.GetString("DelegateDispatchSumRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 受托收货单 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveBody {
            get {
                return ResourceManager.GetString("DelegateReceiveBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 受托收货单明细表 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveDetailRpt_Title {
            get {
                return ResourceManager.GetString("DelegateReceiveDetailRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 受托收货单 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveHead {
            get {
                return ResourceManager.GetString("DelegateReceiveHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 受托收货单统计表 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveSumRpt_Title {
            get {
                return ResourceManager.GetString("DelegateReceiveSumRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择关联单据 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveVoucherAutoSelect {
            get {
                return ResourceManager.GetString("DelegateReceiveVoucherAutoSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择生单 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveVoucherGridTitle {
            get {
                return ResourceManager.GetString("DelegateReceiveVoucherGridTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 受托收货单 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveVoucherSelect {
            get {
                return ResourceManager.GetString("DelegateReceiveVoucherSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 费用分摊单 的本地化字符串。
        /// </summary>
        public static string DelegateReceiveVoucherSelect_ShareExpense {
            get {
                return ResourceManager.GetString("DelegateReceiveVoucherSelect_ShareExpense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择引用单据 的本地化字符串。
        /// </summary>
        public static string ExpenseVoucherGridTitle {
            get {
                return ResourceManager.GetString("ExpenseVoucherGridTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 费用单 的本地化字符串。
        /// </summary>
        public static string ExpenseVoucherSelect {
            get {
                return ResourceManager.GetString("ExpenseVoucherSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 生产核算 的本地化字符串。
        /// </summary>
        public static string isSelectProCost {
            get {
                return ResourceManager.GetString("isSelectProCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [进销存] - 呆废料统计表(多计价) 的本地化字符串。
        /// </summary>
        public static string ObsoleteMaterialRpt_Title {
            get {
                return ResourceManager.GetString("ObsoleteMaterialRpt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 初始设置 - 预警 的本地化字符串。
        /// </summary>
        public static string PositionInitWarning_PageTitle {
            get {
                return ResourceManager.GetString("PositionInitWarning_PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量统计 的本地化字符串。
        /// </summary>
        public static string PositionInitWarning_TabOfQuqntity {
            get {
                return ResourceManager.GetString("PositionInitWarning_TabOfQuqntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 订单类型 的本地化字符串。
        /// </summary>
        public static string PositionInitWarning_TabOfType {
            get {
                return ResourceManager.GetString("PositionInitWarning_TabOfType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警页 的本地化字符串。
        /// </summary>
        public static string PositionInitWarning_Warning {
            get {
                return ResourceManager.GetString("PositionInitWarning_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 销售发货单 的本地化字符串。
        /// </summary>
        public static string PSSaleDispatch {
            get {
                return ResourceManager.GetString("PSSaleDispatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 引用单据 的本地化字符串。
        /// </summary>
        public static string PurchaseReceive {
            get {
                return ResourceManager.GetString("PurchaseReceive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购收货单 的本地化字符串。
        /// </summary>
        public static string PurchaseReceiveBody {
            get {
                return ResourceManager.GetString("PurchaseReceiveBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购收货单 的本地化字符串。
        /// </summary>
        public static string PurchaseReceiveHead {
            get {
                return ResourceManager.GetString("PurchaseReceiveHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择关联单据 的本地化字符串。
        /// </summary>
        public static string PurchaseReceiveVoucherAutoSelect {
            get {
                return ResourceManager.GetString("PurchaseReceiveVoucherAutoSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择生单 的本地化字符串。
        /// </summary>
        public static string PurchaseReceiveVoucherGridTitle {
            get {
                return ResourceManager.GetString("PurchaseReceiveVoucherGridTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购收货单 的本地化字符串。
        /// </summary>
        public static string PurchaseReceiveVoucherSelect {
            get {
                return ResourceManager.GetString("PurchaseReceiveVoucherSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购结算单 的本地化字符串。
        /// </summary>
        public static string PurchaseSettle {
            get {
                return ResourceManager.GetString("PurchaseSettle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 库存 的本地化字符串。
        /// </summary>
        public static string RatioDispatch_Inventory {
            get {
                return ResourceManager.GetString("RatioDispatch_Inventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 存货核算单 的本地化字符串。
        /// </summary>
        public static string RDRecordVoucher {
            get {
                return ResourceManager.GetString("RDRecordVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 附表 的本地化字符串。
        /// </summary>
        public static string RDRecordVoucherRelation {
            get {
                return ResourceManager.GetString("RDRecordVoucherRelation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据明细 的本地化字符串。
        /// </summary>
        public static string ReceiveDispatchDetail {
            get {
                return ResourceManager.GetString("ReceiveDispatchDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据主表 的本地化字符串。
        /// </summary>
        public static string ReceiveDispatchHead {
            get {
                return ResourceManager.GetString("ReceiveDispatchHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择需求订单凭证 的本地化字符串。
        /// </summary>
        public static string ReceiveDispatchVoucher {
            get {
                return ResourceManager.GetString("ReceiveDispatchVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 红字回冲 的本地化字符串。
        /// </summary>
        public static string RedBlueBack {
            get {
                return ResourceManager.GetString("RedBlueBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重启核算-生产订单 的本地化字符串。
        /// </summary>
        public static string RestartCostingForProOrder {
            get {
                return ResourceManager.GetString("RestartCostingForProOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重启核算-委外入库单 的本地化字符串。
        /// </summary>
        public static string RestartCostingForWarOrder {
            get {
                return ResourceManager.GetString("RestartCostingForWarOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 销售发货单 的本地化字符串。
        /// </summary>
        public static string SaleDispatch {
            get {
                return ResourceManager.GetString("SaleDispatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 销售发货单(按销售出库) 的本地化字符串。
        /// </summary>
        public static string SaleDispatchBySaleDelivery {
            get {
                return ResourceManager.GetString("SaleDispatchBySaleDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 销售发货单(按销售订单) 的本地化字符串。
        /// </summary>
        public static string SaleDispatchBySaleOrder {
            get {
                return ResourceManager.GetString("SaleDispatchBySaleOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 受托收货单 的本地化字符串。
        /// </summary>
        public static string SelectDelegateReceive {
            get {
                return ResourceManager.GetString("SelectDelegateReceive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购收货单 的本地化字符串。
        /// </summary>
        public static string SelectPurchaseReceive {
            get {
                return ResourceManager.GetString("SelectPurchaseReceive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择生单 的本地化字符串。
        /// </summary>
        public static string SelectReceiveVoucherGridTitle {
            get {
                return ResourceManager.GetString("SelectReceiveVoucherGridTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 受托收货单 的本地化字符串。
        /// </summary>
        public static string SelectReceiveVoucherPageTitle {
            get {
                return ResourceManager.GetString("SelectReceiveVoucherPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调拨单 的本地化字符串。
        /// </summary>
        public static string SelectTransBody {
            get {
                return ResourceManager.GetString("SelectTransBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调拨单 的本地化字符串。
        /// </summary>
        public static string SelectTransHead {
            get {
                return ResourceManager.GetString("SelectTransHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择订单凭证 的本地化字符串。
        /// </summary>
        public static string SelectTransVoucher {
            get {
                return ResourceManager.GetString("SelectTransVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 费用分摊单 的本地化字符串。
        /// </summary>
        public static string ShareExpense {
            get {
                return ResourceManager.GetString("ShareExpense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 出货单 的本地化字符串。
        /// </summary>
        public static string ST_1003500 {
            get {
                return ResourceManager.GetString("ST_1003500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退货单 的本地化字符串。
        /// </summary>
        public static string ST_1003600 {
            get {
                return ResourceManager.GetString("ST_1003600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托加工收货单 的本地化字符串。
        /// </summary>
        public static string ST_1003700 {
            get {
                return ResourceManager.GetString("ST_1003700", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PDA出库 的本地化字符串。
        /// </summary>
        public static string ST_1003800 {
            get {
                return ResourceManager.GetString("ST_1003800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PDA入库 的本地化字符串。
        /// </summary>
        public static string ST_1003900 {
            get {
                return ResourceManager.GetString("ST_1003900", resourceCulture);
            }
        }
    }
}
