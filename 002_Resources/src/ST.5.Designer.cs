namespace Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class ST {
        
        /// <summary>
        ///   查找类似委托 {0} 被{1}以后您不能使用{2}类型的单据{3}信息“ 的本地化字符串。
        /// </summary>
        public static string ST_1004100 {
            get {
                return ResourceManager.GetString("ST_1004100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似系统不提供删除功能，如需删除，请取消单据后再行删除 的本地化字符串。
        /// </summary>
        public static string ST_AutoGenFromManufactureQualityInspect_WF_DeleteError {
            get {
                return ResourceManager.GetString("ST_AutoGenFromManufactureQualityInspect_WF_DeleteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似系统不提供删除功能，如需删除，请取消单据后再行删除 的本地化字符串。
        /// </summary>
        public static string ST_AutoGenFromOutSourceQualityInspect_WF_DeleteError {
            get {
                return ResourceManager.GetString("ST_AutoGenFromOutSourceQualityInspect_WF_DeleteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似系统不提供删除功能，如需删除，请取消单据后再行删除 的本地化字符串。
        /// </summary>
        public static string ST_AutoGenFromPurchaseArrival_WF_DeleteError {
            get {
                return ResourceManager.GetString("ST_AutoGenFromPurchaseArrival_WF_DeleteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似系统不提供删除功能，如需删除，请取消单据后再行删除 的本地化字符串。
        /// </summary>
        public static string ST_AutoGenFromSaleDelivery_WF_DeleteError {
            get {
                return ResourceManager.GetString("ST_AutoGenFromSaleDelivery_WF_DeleteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似有效期日期不能早于生产日期。 的本地化字符串。
        /// </summary>
        public static string ST_CanntBeEarlierthanProductionDate {
            get {
                return ResourceManager.GetString("ST_CanntBeEarlierthanProductionDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行 辅助属性中必须输入跟踪号;
        ///第【{0}】行 存货【{1}】必须输入批号;
        ///第【{0}】行 存货【{1}】必须输入生产日期;
        ///第【{0}】行 存货【{1}】必须输入保质期;
        ///第【{0}】行 存货【{1}】必须输入失效日期。 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput1 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行制单完毕后方可进行检查！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput10 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行审核完毕后方可进行检查！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput11 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行已关闭后方可进行检查！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput12 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行是普通采购才能进行检查! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput13 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是加工生产业务才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput14 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是委外加工业务才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput15 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是待检检验单才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput16 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是待检检验单才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput17 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是待检检验单才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput18 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行辅助属性中必须输入跟踪号！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput2 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行存货【{1}】必须输入批号！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput3 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行存货【{1}】必须输入生产日期！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput4 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行存货【{1}】必须输入保质期！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput5 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行存货【{1}】必须输入失效日期！ 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput6 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行是普通销售才能进行发货检查! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput7 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是分期收款发出商品才能进行发货检查! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput8 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是委托代销发出商品发货检查! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInput9 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInput9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是采购入库单才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInputMB1 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInputMB1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是采购退货单才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInputMB2 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInputMB2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行不是待检检验单才能进行检验! 的本地化字符串。
        /// </summary>
        public static string ST_CheckVoucherForExternalInputMB3 {
            get {
                return ResourceManager.GetString("ST_CheckVoucherForExternalInputMB3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似协同单（卖方）[{0}]已被引用，不能删除。 的本地化字符串。
        /// </summary>
        public static string ST_Collaborate_PreDeleteRedVoucher {
            get {
                return ResourceManager.GetString("ST_Collaborate_PreDeleteRedVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 第{0}行货位不允许为空  的本地化字符串。
        /// </summary>
        public static string ST_CollaborateValidateInventoryLocationNull {
            get {
                return ResourceManager.GetString("ST_CollaborateValidateInventoryLocationNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似提示 的本地化字符串。
        /// </summary>
        public static string ST_Common_Tip {
            get {
                return ResourceManager.GetString("ST_Common_Tip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似直运时客户和供应商不能有区别-出/入库单。 的本地化字符串。
        /// </summary>
        public static string ST_Department_Consistency {
            get {
                return ResourceManager.GetString("ST_Department_Consistency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行超出委托代销发货单{1}{2}{3}的可出库数量。 的本地化字符串。
        /// </summary>
        public static string ST_Exceed_DelegateDispatchVoucher {
            get {
                return ResourceManager.GetString("ST_Exceed_DelegateDispatchVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行超出材料出库单{1}{2}{3}的可出库数量。 的本地化字符串。
        /// </summary>
        public static string ST_Exceed_MaterialDispatchVoucher {
            get {
                return ResourceManager.GetString("ST_Exceed_MaterialDispatchVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行失效日期不能早于生产日期！ 的本地化字符串。
        /// </summary>
        public static string ST_ExpireDateEarlierProductionDate {
            get {
                return ResourceManager.GetString("ST_ExpireDateEarlierProductionDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似失效日期不能早于生产日期！ 的本地化字符串。
        /// </summary>
        public static string ST_ExpireDateEarlierProductionDateWithoutRowNo {
            get {
                return ResourceManager.GetString("ST_ExpireDateEarlierProductionDateWithoutRowNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行浮动换算率不能修改，请通过您的数量进行换算。 的本地化字符串。
        /// </summary>
        public static string ST_FloatUnitCannotSwitchUnit {
            get {
                return ResourceManager.GetString("ST_FloatUnitCannotSwitchUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似本表体记录已结算,不允许删除。 的本地化字符串。
        /// </summary>
        public static string ST_HasCollaborateToVoucher {
            get {
                return ResourceManager.GetString("ST_HasCollaborateToVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第【{0}】行中的仓库不是可用仓库！ 的本地化字符串。
        /// </summary>
        public static string ST_HeadWarehouseNotMatch {
            get {
                return ResourceManager.GetString("ST_HeadWarehouseNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似正式用于记成本账的单据，不能进行自动转换操作。 的本地化字符串。
        /// </summary>
        public static string ST_IsCostAccounted {
            get {
                return ResourceManager.GetString("ST_IsCostAccounted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行该客户的默认业务员已被关闭，不能生成出库单。请修改客户档案后再进行操作，或者手动在出库单上录入业务员。 的本地化字符串。
        /// </summary>
        public static string ST_IsStockRequestAuto_NotFindMaker {
            get {
                return ResourceManager.GetString("ST_IsStockRequestAuto_NotFindMaker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行该客户的默认发货仓库已被关闭，不能生成出库单。请修改客户档案后再进行操作，或者手动在出库单上录入发货仓库。 的本地化字符串。
        /// </summary>
        public static string ST_IsStockRequestAuto_NotFindWarehouse {
            get {
                return ResourceManager.GetString("ST_IsStockRequestAuto_NotFindWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行该订单已关闭。 的本地化字符串。
        /// </summary>
        public static string ST_IsStockRequestAutoTransfer001 {
            get {
                return ResourceManager.GetString("ST_IsStockRequestAutoTransfer001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行订单行数量小于等于0。 的本地化字符串。
        /// </summary>
        public static string ST_IsStockRequestAutoTransfer002 {
            get {
                return ResourceManager.GetString("ST_IsStockRequestAutoTransfer002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行订单行已关闭。 的本地化字符串。
        /// </summary>
        public static string ST_IsStockRequestAutoTransfer003 {
            get {
                return ResourceManager.GetString("ST_IsStockRequestAutoTransfer003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行订单的业务已执行完毕。 的本地化字符串。
        /// </summary>
        public static string ST_IsStockRequestAutoTransfer004 {
            get {
                return ResourceManager.GetString("ST_IsStockRequestAutoTransfer004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行订单行还未审核。 的本地化字符串。
        /// </summary>
        public static string ST_IsStockRequestAutoTransfer005 {
            get {
                return ResourceManager.GetString("ST_IsStockRequestAutoTransfer005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似库存已被#{0}#占用 的本地化字符串。
        /// </summary>
        public static string ST_MB000001 {
            get {
                return ResourceManager.GetString("ST_MB000001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似库存已被#{0}#占用 的本地化字符串。
        /// </summary>
        public static string ST_MB000002 {
            get {
                return ResourceManager.GetString("ST_MB000002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似取消 的本地化字符串。
        /// </summary>
        public static string ST_Nav_btnCancel {
            get {
                return ResourceManager.GetString("ST_Nav_btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似执行 的本地化字符串。
        /// </summary>
        public static string ST_Nav_btnExecute {
            get {
                return ResourceManager.GetString("ST_Nav_btnExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似请输入查询条件 的本地化字符串。
        /// </summary>
        public static string ST_Nav_SafeStock_Stept0 {
            get {
                return ResourceManager.GetString("ST_Nav_SafeStock_Stept0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似显示查询数据 的本地化字符串。
        /// </summary>
        public static string ST_Nav_SafeStock_Stept1 {
            get {
                return ResourceManager.GetString("ST_Nav_SafeStock_Stept1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似确认操作数据，输入订货周期 的本地化字符串。
        /// </summary>
        public static string ST_Nav_SafeStock_Stept2 {
            get {
                return ResourceManager.GetString("ST_Nav_SafeStock_Stept2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似操作完成 的本地化字符串。
        /// </summary>
        public static string ST_Nav_SafeStock_Stept3 {
            get {
                return ResourceManager.GetString("ST_Nav_SafeStock_Stept3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似计算安全库存 的本地化字符串。
        /// </summary>
        public static string ST_Nav_SafeStock_Title {
            get {
                return ResourceManager.GetString("ST_Nav_SafeStock_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似请先输入盘点日期！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000001 {
            get {
                return ResourceManager.GetString("ST_NS000001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似盘点方案不存在！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000002 {
            get {
                return ResourceManager.GetString("ST_NS000002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似盘点任务单{0}{1}已审核，不允许审核弃审！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000003 {
            get {
                return ResourceManager.GetString("ST_NS000003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似盘点方案不允许有重复查询存货或货位的记录！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000004 {
            get {
                return ResourceManager.GetString("ST_NS000004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似此仓库没有需要盘点的库存！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000005 {
            get {
                return ResourceManager.GetString("ST_NS000005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货编码以及盘点日期！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000006 {
            get {
                return ResourceManager.GetString("ST_NS000006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在盘点日期前有该存货存货的委外到货检验单尚未审核！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000007 {
            get {
                return ResourceManager.GetString("ST_NS000007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在此存货的最后一次盘点日期后存在开启了批次属性管理的期初数据！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000008 {
            get {
                return ResourceManager.GetString("ST_NS000008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在此存货的最后一次盘点日期后存在尚未审核的采购入库单！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000009 {
            get {
                return ResourceManager.GetString("ST_NS000009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在此存货的最后一次盘点日期后存在尚未审核的销售出库单！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000010 {
            get {
                return ResourceManager.GetString("ST_NS000010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在此存货的最后一次盘点日期后存在尚未审核的产成品入库单！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000011 {
            get {
                return ResourceManager.GetString("ST_NS000011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在此存货的最后一次盘点日期后存在尚未审核的材料出库单！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000012 {
            get {
                return ResourceManager.GetString("ST_NS000012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在此存货的最后一次盘点日期后存在尚未审核的调拨单！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000013 {
            get {
                return ResourceManager.GetString("ST_NS000013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在此存货的最后一次盘点日期后存在尚未审核了其他出入库单！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000014 {
            get {
                return ResourceManager.GetString("ST_NS000014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似盘点日期之前的业务没有审核不允许填制此期盘点单据{0}{1}！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000015 {
            get {
                return ResourceManager.GetString("ST_NS000015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似没有查询到盘点记录，请先盘点后再制单！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000016 {
            get {
                return ResourceManager.GetString("ST_NS000016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似盘点时库存数量不能小于单据中的出库锁定数量！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000017 {
            get {
                return ResourceManager.GetString("ST_NS000017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似由生产订单生成的材料/工序委外领料单、材料出库单不能手动删除，因为未领数量将会发生变化， 的本地化字符串。
        /// </summary>
        public static string ST_NS000018 {
            get {
                return ResourceManager.GetString("ST_NS000018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似只要在盘点点前有出库单据未审核不允许填制此期盘点单据[{0}{1}]！ 的本地化字符串。
        /// </summary>
        public static string ST_NS000019 {
            get {
                return ResourceManager.GetString("ST_NS000019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货类不存在 的本地化字符串。
        /// </summary>
        public static string ST_PDA_0001018 {
            get {
                return ResourceManager.GetString("ST_PDA_0001018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行单据选单未进行存货检验 的本地化字符串。
        /// </summary>
        public static string ST_PDASelectVoucherDetailCodeNotValidated {
            get {
                return ResourceManager.GetString("ST_PDASelectVoucherDetailCodeNotValidated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似{0}已被重算单引用，只能夹重算单科目大类为：材料费和制造费的科目生成记账凭证　[计算单号{1}] 的本地化字符串。
        /// </summary>
        public static string ST_ReCostAssessForCostAllocationCheckPZ {
            get {
                return ResourceManager.GetString("ST_ReCostAssessForCostAllocationCheckPZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似请先去订单打开业务。 的本地化字符串。
        /// </summary>
        public static string ST_SaleDispatchDeleteTipByLogisticsStatus {
            get {
                return ResourceManager.GetString("ST_SaleDispatchDeleteTipByLogisticsStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似源头单据关闭，不能弃审。 的本地化字符串。
        /// </summary>
        public static string ST_SaleDispatchUnauditTipByLogisticsStatus {
            get {
                return ResourceManager.GetString("ST_SaleDispatchUnauditTipByLogisticsStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似遇到名称重复的牛创建失败，需要手工更改后重新生成凭证，牛名称前缀：无简拼码供应商-&gt;无简拼供应商成本核算-&gt;权责平衡-交易往来牛-往来。 的本地化字符串。
        /// </summary>
        public static string ST_Separate001 {
            get {
                return ResourceManager.GetString("ST_Separate001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单价为空时如何处理。 的本地化字符串。
        /// </summary>
        public static string ST_SetPriceZeroIfNullOption {
            get {
                return ResourceManager.GetString("ST_SetPriceZeroIfNullOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行的结算客户已禁用。 的本地化字符串。
        /// </summary>
        public static string ST_SettleCustomer_Disabled {
            get {
                return ResourceManager.GetString("ST_SettleCustomer_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行该客户的默认业务员已被关闭。 的本地化字符串。
        /// </summary>
        public static string ST_StockRequestAutoTransfer_SD_MakerIsStop {
            get {
                return ResourceManager.GetString("ST_StockRequestAutoTransfer_SD_MakerIsStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行客户关闭。 的本地化字符串。
        /// </summary>
        public static string ST_StockRequestAutoTransferCustomerStop {
            get {
                return ResourceManager.GetString("ST_StockRequestAutoTransferCustomerStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似有已审核单据状态为未审核或者建立状态的单据。 的本地化字符串。
        /// </summary>
        public static string ST_StockRequestAutoTransferHasNotAudit {
            get {
                return ResourceManager.GetString("ST_StockRequestAutoTransferHasNotAudit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行该订单行的累计生成出库单类型必须为空或者零。 的本地化字符串。
        /// </summary>
        public static string ST_StockRequestAutoTransferNotCan {
            get {
                return ResourceManager.GetString("ST_StockRequestAutoTransferNotCan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第{0}行该订单行的累计出库数量已大于等于订单数量。 的本地化字符串。
        /// </summary>
        public static string ST_StockRequestAutoTransferNotCan02 {
            get {
                return ResourceManager.GetString("ST_StockRequestAutoTransferNotCan02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似结算对象存在性检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_01 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似按档案结算检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_02 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似冻结检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_03 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似采购/销售计价方式检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_04 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似来源单据是否结算检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_05 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似来源单据检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_06 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似货位管理检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_07 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似受托代销检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_08 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似受托代销发出商品检查 的本地化字符串。
        /// </summary>
        public static string ST_UnAccountedValid_09 {
            get {
                return ResourceManager.GetString("ST_UnAccountedValid_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似系统选择可用量为 &lt;预计可用量&gt; 时无货仓库不控制！ 的本地化字符串。
        /// </summary>
        public static string ST_UseOutOfStockWarning {
            get {
                return ResourceManager.GetString("ST_UseOutOfStockWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似系统选择可用量为 &lt;实际可用量&gt; 时超保质期期仓库不控制！ 的本地化字符串。
        /// </summary>
        public static string ST_UseQualityPeriodWarning {
            get {
                return ResourceManager.GetString("ST_UseQualityPeriodWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似系统选择可用量为 &lt;实际可用量&gt; 时存量仓库不控制！ 的本地化字符串。
        /// </summary>
        public static string ST_UseShortOfStockWarning {
            get {
                return ResourceManager.GetString("ST_UseShortOfStockWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似612 的本地化字符串。
        /// </summary>
        public static string ST_VoucherAuding_Code {
            get {
                return ResourceManager.GetString("ST_VoucherAuding_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似U8
        ///审核发出商品单据 的本地化字符串。
        /// </summary>
        public static string ST_VoucherAuding_Name {
            get {
                return ResourceManager.GetString("ST_VoucherAuding_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据行之间的仓库必须一致 的本地化字符串。
        /// </summary>
        public static string ST_WarehouseNotMatch {
            get {
                return ResourceManager.GetString("ST_WarehouseNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似占用数量 的本地化字符串。
        /// </summary>
        public static string ST00000_MB_StockOccupiedDetailsAmount {
            get {
                return ResourceManager.GetString("ST00000_MB_StockOccupiedDetailsAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库编码 的本地化字符串。
        /// </summary>
        public static string ST00000_MB_StockOccupiedDetailsWarCode {
            get {
                return ResourceManager.GetString("ST00000_MB_StockOccupiedDetailsWarCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库名称 的本地化字符串。
        /// </summary>
        public static string ST00000_MB_StockOccupiedDetailsWarName {
            get {
                return ResourceManager.GetString("ST00000_MB_StockOccupiedDetailsWarName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似记账员： 的本地化字符串。
        /// </summary>
        public static string ST0001001 {
            get {
                return ResourceManager.GetString("ST0001001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似条件 的本地化字符串。
        /// </summary>
        public static string ST0001002 {
            get {
                return ResourceManager.GetString("ST0001002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似项目名称 的本地化字符串。
        /// </summary>
        public static string ST0001003 {
            get {
                return ResourceManager.GetString("ST0001003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似项目大类编码 的本地化字符串。
        /// </summary>
        public static string ST0001004 {
            get {
                return ResourceManager.GetString("ST0001004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似部门编码 的本地化字符串。
        /// </summary>
        public static string ST0001005 {
            get {
                return ResourceManager.GetString("ST0001005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似部门编码 的本地化字符串。
        /// </summary>
        public static string ST0001006 {
            get {
                return ResourceManager.GetString("ST0001006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST0001007 {
            get {
                return ResourceManager.GetString("ST0001007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似占用类型 的本地化字符串。
        /// </summary>
        public static string ST00010071 {
            get {
                return ResourceManager.GetString("ST00010071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据号 的本地化字符串。
        /// </summary>
        public static string ST0001008 {
            get {
                return ResourceManager.GetString("ST0001008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似部门编码 的本地化字符串。
        /// </summary>
        public static string ST00010081 {
            get {
                return ResourceManager.GetString("ST00010081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似部门名称 的本地化字符串。
        /// </summary>
        public static string ST00010082 {
            get {
                return ResourceManager.GetString("ST00010082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似职员编码 的本地化字符串。
        /// </summary>
        public static string ST00010083 {
            get {
                return ResourceManager.GetString("ST00010083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似职员名称 的本地化字符串。
        /// </summary>
        public static string ST00010084 {
            get {
                return ResourceManager.GetString("ST00010084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据日期 的本地化字符串。
        /// </summary>
        public static string ST0001009 {
            get {
                return ResourceManager.GetString("ST0001009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似批号 的本地化字符串。
        /// </summary>
        public static string ST0001010 {
            get {
                return ResourceManager.GetString("ST0001010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货编码 的本地化字符串。
        /// </summary>
        public static string ST0001011 {
            get {
                return ResourceManager.GetString("ST0001011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似货位编码 的本地化字符串。
        /// </summary>
        public static string ST0001012 {
            get {
                return ResourceManager.GetString("ST0001012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似货位名称 的本地化字符串。
        /// </summary>
        public static string ST0001013 {
            get {
                return ResourceManager.GetString("ST0001013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第 的本地化字符串。
        /// </summary>
        public static string ST0001014 {
            get {
                return ResourceManager.GetString("ST0001014", resourceCulture);
            }
        }
        
        /// <summary>
        ///    行 的本地化字符串。
        /// </summary>
        public static string ST0001015 {
            get {
                return ResourceManager.GetString("ST0001015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似保留 的本地化字符串。
        /// </summary>
        public static string ST0001016 {
            get {
                return ResourceManager.GetString("ST0001016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库申请单 的本地化字符串。
        /// </summary>
        public static string ST0001017 {
            get {
                return ResourceManager.GetString("ST0001017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货编码： 的本地化字符串。
        /// </summary>
        public static string ST0001018 {
            get {
                return ResourceManager.GetString("ST0001018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库编码： 的本地化字符串。
        /// </summary>
        public static string ST0001019 {
            get {
                return ResourceManager.GetString("ST0001019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在制品仓不可用 的本地化字符串。
        /// </summary>
        public static string ST0001020 {
            get {
                return ResourceManager.GetString("ST0001020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在制可用量 的本地化字符串。
        /// </summary>
        public static string ST0001021 {
            get {
                return ResourceManager.GetString("ST0001021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST0001022 {
            get {
                return ResourceManager.GetString("ST0001022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似的计价方式不符合！ 的本地化字符串。
        /// </summary>
        public static string ST0001023 {
            get {
                return ResourceManager.GetString("ST0001023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库管理员： 的本地化字符串。
        /// </summary>
        public static string ST0001024 {
            get {
                return ResourceManager.GetString("ST0001024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似调拨状态 的本地化字符串。
        /// </summary>
        public static string ST0001025 {
            get {
                return ResourceManager.GetString("ST0001025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似转入部门编码 的本地化字符串。
        /// </summary>
        public static string ST0001026 {
            get {
                return ResourceManager.GetString("ST0001026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似转入部门名称 的本地化字符串。
        /// </summary>
        public static string ST0001027 {
            get {
                return ResourceManager.GetString("ST0001027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似转入业务员编码 的本地化字符串。
        /// </summary>
        public static string ST0001028 {
            get {
                return ResourceManager.GetString("ST0001028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似转入部门名称 的本地化字符串。
        /// </summary>
        public static string ST0001029 {
            get {
                return ResourceManager.GetString("ST0001029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似结算对象 的本地化字符串。
        /// </summary>
        public static string ST0001030 {
            get {
                return ResourceManager.GetString("ST0001030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单编码 的本地化字符串。
        /// </summary>
        public static string ST0001031 {
            get {
                return ResourceManager.GetString("ST0001031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单行号 的本地化字符串。
        /// </summary>
        public static string ST0001032 {
            get {
                return ResourceManager.GetString("ST0001032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似累计出库数量 的本地化字符串。
        /// </summary>
        public static string ST0001033 {
            get {
                return ResourceManager.GetString("ST0001033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单数量 的本地化字符串。
        /// </summary>
        public static string ST0001034 {
            get {
                return ResourceManager.GetString("ST0001034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001035 {
            get {
                return ResourceManager.GetString("ST0001035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单行号 的本地化字符串。
        /// </summary>
        public static string ST0001036 {
            get {
                return ResourceManager.GetString("ST0001036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单累计出库数量 的本地化字符串。
        /// </summary>
        public static string ST0001037 {
            get {
                return ResourceManager.GetString("ST0001037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单数量 的本地化字符串。
        /// </summary>
        public static string ST0001038 {
            get {
                return ResourceManager.GetString("ST0001038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似并计入累计出库数量 的本地化字符串。
        /// </summary>
        public static string ST0001039 {
            get {
                return ResourceManager.GetString("ST0001039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001040 {
            get {
                return ResourceManager.GetString("ST0001040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似在制可用量 不能小于 要求减少出库的数量。 的本地化字符串。
        /// </summary>
        public static string ST0001041 {
            get {
                return ResourceManager.GetString("ST0001041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST0001042 {
            get {
                return ResourceManager.GetString("ST0001042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似的计价方式不符合！ 的本地化字符串。
        /// </summary>
        public static string ST0001043 {
            get {
                return ResourceManager.GetString("ST0001043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库 的本地化字符串。
        /// </summary>
        public static string ST0001044 {
            get {
                return ResourceManager.GetString("ST0001044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能为空 的本地化字符串。
        /// </summary>
        public static string ST0001045 {
            get {
                return ResourceManager.GetString("ST0001045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似库存管理员： 的本地化字符串。
        /// </summary>
        public static string ST0001046 {
            get {
                return ResourceManager.GetString("ST0001046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似盘点期间不允许填制此期盘点单据 的本地化字符串。
        /// </summary>
        public static string ST0001047 {
            get {
                return ResourceManager.GetString("ST0001047", resourceCulture);
            }
        }
        
        public static string ST0001048 {
            get {
                return ResourceManager.GetString("ST0001048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似非期初结转类出入库业务不许填制。 的本地化字符串。
        /// </summary>
        public static string ST000104801 {
            get {
                return ResourceManager.GetString("ST000104801", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库 的本地化字符串。
        /// </summary>
        public static string ST000104802 {
            get {
                return ResourceManager.GetString("ST000104802", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库编码 的本地化字符串。
        /// </summary>
        public static string ST000104802Mobile {
            get {
                return ResourceManager.GetString("ST000104802Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST000104803 {
            get {
                return ResourceManager.GetString("ST000104803", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货编码 的本地化字符串。
        /// </summary>
        public static string ST000104803Mobile {
            get {
                return ResourceManager.GetString("ST000104803Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似的计价方式不符合！ 的本地化字符串。
        /// </summary>
        public static string ST000104804 {
            get {
                return ResourceManager.GetString("ST000104804", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第 的本地化字符串。
        /// </summary>
        public static string ST000104804Mobile {
            get {
                return ResourceManager.GetString("ST000104804Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似行存货 的本地化字符串。
        /// </summary>
        public static string ST000104805 {
            get {
                return ResourceManager.GetString("ST000104805", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似行 的本地化字符串。
        /// </summary>
        public static string ST000104805Mobile {
            get {
                return ResourceManager.GetString("ST000104805Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似批号 的本地化字符串。
        /// </summary>
        public static string ST000104806 {
            get {
                return ResourceManager.GetString("ST000104806", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似行的存货 的本地化字符串。
        /// </summary>
        public static string ST000104806Mobile {
            get {
                return ResourceManager.GetString("ST000104806Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST000104807 {
            get {
                return ResourceManager.GetString("ST000104807", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似第行的存货 的本地化字符串。
        /// </summary>
        public static string ST000104807Mobile {
            get {
                return ResourceManager.GetString("ST000104807Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货编码 的本地化字符串。
        /// </summary>
        public static string ST0001048Mobile {
            get {
                return ResourceManager.GetString("ST0001048Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似部门编码 的本地化字符串。
        /// </summary>
        public static string ST0001049 {
            get {
                return ResourceManager.GetString("ST0001049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001050 {
            get {
                return ResourceManager.GetString("ST0001050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似并计入累计出库数量 的本地化字符串。
        /// </summary>
        public static string ST0001051 {
            get {
                return ResourceManager.GetString("ST0001051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单累计出库数量 的本地化字符串。
        /// </summary>
        public static string ST0001052 {
            get {
                return ResourceManager.GetString("ST0001052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似订单编码 的本地化字符串。
        /// </summary>
        public static string ST0001053 {
            get {
                return ResourceManager.GetString("ST0001053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似查检期间应审但未审核的单据。 的本地化字符串。
        /// </summary>
        public static string ST000105301 {
            get {
                return ResourceManager.GetString("ST000105301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货编码 的本地化字符串。
        /// </summary>
        public static string ST0001054 {
            get {
                return ResourceManager.GetString("ST0001054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库编码 的本地化字符串。
        /// </summary>
        public static string ST0001055 {
            get {
                return ResourceManager.GetString("ST0001055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库编码 的本地化字符串。
        /// </summary>
        public static string ST0001056 {
            get {
                return ResourceManager.GetString("ST0001056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货编码 的本地化字符串。
        /// </summary>
        public static string ST00010561 {
            get {
                return ResourceManager.GetString("ST00010561", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似科目编码 的本地化字符串。
        /// </summary>
        public static string ST0001057 {
            get {
                return ResourceManager.GetString("ST0001057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似调拨单 的本地化字符串。
        /// </summary>
        public static string ST0001058 {
            get {
                return ResourceManager.GetString("ST0001058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似本单据不允许保存 的本地化字符串。
        /// </summary>
        public static string ST0001059 {
            get {
                return ResourceManager.GetString("ST0001059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似客户编码 的本地化字符串。
        /// </summary>
        public static string ST0001060 {
            get {
                return ResourceManager.GetString("ST0001060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST00010601 {
            get {
                return ResourceManager.GetString("ST00010601", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库编码 的本地化字符串。
        /// </summary>
        public static string ST0001061 {
            get {
                return ResourceManager.GetString("ST0001061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST00010611 {
            get {
                return ResourceManager.GetString("ST00010611", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似仓库编码 的本地化字符串。
        /// </summary>
        public static string ST0001062 {
            get {
                return ResourceManager.GetString("ST0001062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST00010621 {
            get {
                return ResourceManager.GetString("ST00010621", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据编码 的本地化字符串。
        /// </summary>
        public static string ST00010622 {
            get {
                return ResourceManager.GetString("ST00010622", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似发货仓库 的本地化字符串。
        /// </summary>
        public static string ST0001063 {
            get {
                return ResourceManager.GetString("ST0001063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似请输入单据号 的本地化字符串。
        /// </summary>
        public static string ST0001064 {
            get {
                return ResourceManager.GetString("ST0001064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似请输入生产订单号 的本地化字符串。
        /// </summary>
        public static string ST0001065 {
            get {
                return ResourceManager.GetString("ST0001065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似请输入编码 的本地化字符串。
        /// </summary>
        public static string ST0001066 {
            get {
                return ResourceManager.GetString("ST0001066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001067 {
            get {
                return ResourceManager.GetString("ST0001067", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001068 {
            get {
                return ResourceManager.GetString("ST0001068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001069 {
            get {
                return ResourceManager.GetString("ST0001069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001070 {
            get {
                return ResourceManager.GetString("ST0001070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001071 {
            get {
                return ResourceManager.GetString("ST0001071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001072 {
            get {
                return ResourceManager.GetString("ST0001072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001073 {
            get {
                return ResourceManager.GetString("ST0001073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001074 {
            get {
                return ResourceManager.GetString("ST0001074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001075 {
            get {
                return ResourceManager.GetString("ST0001075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001076 {
            get {
                return ResourceManager.GetString("ST0001076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001077 {
            get {
                return ResourceManager.GetString("ST0001077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001078 {
            get {
                return ResourceManager.GetString("ST0001078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001079 {
            get {
                return ResourceManager.GetString("ST0001079", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001080 {
            get {
                return ResourceManager.GetString("ST0001080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001081 {
            get {
                return ResourceManager.GetString("ST0001081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001082 {
            get {
                return ResourceManager.GetString("ST0001082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001083 {
            get {
                return ResourceManager.GetString("ST0001083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001084 {
            get {
                return ResourceManager.GetString("ST0001084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001085 {
            get {
                return ResourceManager.GetString("ST0001085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001086 {
            get {
                return ResourceManager.GetString("ST0001086", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001087 {
            get {
                return ResourceManager.GetString("ST0001087", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似单据编码 的本地化字符串。
        /// </summary>
        public static string ST0001088 {
            get {
                return ResourceManager.GetString("ST0001088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似此单据不能修改。 的本地化字符串。
        /// </summary>
        public static string ST0001099 {
            get {
                return ResourceManager.GetString("ST0001099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似转让转子金额 的本地化字符串。
        /// </summary>
        public static string ST0001100 {
            get {
                return ResourceManager.GetString("ST0001100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似转移单号 的本地化字符串。
        /// </summary>
        public static string ST0001101 {
            get {
                return ResourceManager.GetString("ST0001101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似结算单号 的本地化字符串。
        /// </summary>
        public static string ST0001102 {
            get {
                return ResourceManager.GetString("ST0001102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似存货 的本地化字符串。
        /// </summary>
        public static string ST0001103 {
            get {
                return ResourceManager.GetString("ST0001103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似请先在会计期间--【业务范围】标签中进行设置。 的本地化字符串。
        /// </summary>
        public static string ST0001104 {
            get {
                return ResourceManager.GetString("ST0001104", resourceCulture);
            }
        }
    }
}
