#pragma warning disable 1591

namespace Resources {
    
    
    public partial class SM {

        /// <summary>
        ///   Looks up a localized string similar to 保本值应前推一步.
        /// </summary>
        public static string SM_OptionSetting_RetailSettleSumRule_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleSumRule_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 保本前后统分.
        /// </summary>
        public static string SM_OptionSetting_RetailSettleSumRule_3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleSumRule_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 成功.
        /// </summary>
        public static string SM_OptionSetting_ReturnChangeToSaveValue {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReturnChangeToSaveValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 退货出库成本计算方式.
        /// </summary>
        public static string SM_OptionSetting_ReturnOutStockCostMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReturnOutStockCostMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 负单价及金额，正数量.
        /// </summary>
        public static string SM_OptionSetting_ReturnOutStockCostMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReturnOutStockCostMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正单价及金额，负数量.
        /// </summary>
        public static string SM_OptionSetting_ReturnOutStockCostMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReturnOutStockCostMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正单价、负数量及金额.
        /// </summary>
        public static string SM_OptionSetting_ReturnOutStockCostMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReturnOutStockCostMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 负单价、负数量、正金额.
        /// </summary>
        public static string SM_OptionSetting_ReturnOutStockCostMode_3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReturnOutStockCostMode_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 是否直接处理收款单.
        /// </summary>
        public static string SM_OptionSetting_RevenueBill {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RevenueBill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销货单能否转入库单?选择&apos;否&apos;时optionSetting支持销货单转入库单的功能将无效!.
        /// </summary>
        public static string SM_OptionSetting_SaledToDispatchType_Title {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaledToDispatchType_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销货单能否转入库单.
        /// </summary>
        public static string SM_OptionSetting_SaledToDispatchType_Title1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaledToDispatchType_Title1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 是.
        /// </summary>
        public static string SM_OptionSetting_SaledToDispatchType_Value1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaledToDispatchType_Value1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 非当天单据.
        /// </summary>
        public static string SM_OptionSetting_SaledToDispatchType_Value2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaledToDispatchType_Value2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 转入库前审核.
        /// </summary>
        public static string SM_OptionSetting_SaledToDispatchType_Value3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaledToDispatchType_Value3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 未审核.
        /// </summary>
        public static string SM_OptionSetting_SaledToDispatchType_Value4 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaledToDispatchType_Value4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销售员信用控制方式.
        /// </summary>
        public static string SM_OptionSetting_SaleManCreditControlMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaleManCreditControlMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销售订单操作.
        /// </summary>
        public static string SM_OptionSetting_SaleOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaleOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 当月订单数.
        /// </summary>
        public static string SM_OptionSetting_SaleOrderControlMethod_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaleOrderControlMethod_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 当年订单数.
        /// </summary>
        public static string SM_OptionSetting_SaleOrderControlMethod_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaleOrderControlMethod_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 允许按分期执行计划订货.
        /// </summary>
        public static string SM_OptionSetting_SaleOrderInstallmentPlan {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SaleOrderInstallmentPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销售员信用控制范围.
        /// </summary>
        public static string SM_OptionSetting_SalerCreditControlRange {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SalerCreditControlRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 当单信用.
        /// </summary>
        public static string SM_OptionSetting_SalerCreditControlRange_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SalerCreditControlRange_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 未完成信用.
        /// </summary>
        public static string SM_OptionSetting_SalerCreditControlRange_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SalerCreditControlRange_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 已发货未收款信用.
        /// </summary>
        public static string SM_OptionSetting_SalerCreditControlRange_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SalerCreditControlRange_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 使用销售员.
        /// </summary>
        public static string SM_OptionSetting_Salesman {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Salesman", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扫描条码时,微数据有条码时返回的数据自动填入.
        /// </summary>
        public static string SM_OptionSetting_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 存货不能再分配.
        /// </summary>
        public static string SM_OptionSetting_SDAvilableControlMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SDAvilableControlMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 占用量.
        /// </summary>
        public static string SM_OptionSetting_SDAvilableControlMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SDAvilableControlMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 锁库量.
        /// </summary>
        public static string SM_OptionSetting_SDAvilableControlMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SDAvilableControlMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 已发货未开单.
        /// </summary>
        public static string SM_OptionSetting_SendedButNoBalance {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SendedButNoBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销售成本成功生成凭证时是否使用业务对象做明细核算【账簿查询中业务对象下是否显示出来】.
        /// </summary>
        public static string SM_OptionSetting_ShapeToGL_Title {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ShapeToGL_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 是.
        /// </summary>
        public static string SM_OptionSetting_ShapeToGL_Value1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ShapeToGL_Value1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 否.
        /// </summary>
        public static string SM_OptionSetting_ShapeToGL_Value2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ShapeToGL_Value2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 上班时间.
        /// </summary>
        public static string SM_OptionSetting_ShiftMemo {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ShiftMemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 显示描述.
        /// </summary>
        public static string SM_OptionSetting_showtextonScreen {
            get {
                return ResourceManager.GetString("SM_OptionSetting_showtextonScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 损耗比例小数位数.
        /// </summary>
        public static string SM_OptionSetting_ShrinkageRateDecimalDigits {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ShrinkageRateDecimalDigits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 签到ip.
        /// </summary>
        public static string SM_OptionSetting_SignIn {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SignIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 签到距离(米).
        /// </summary>
        public static string SM_OptionSetting_SignLength {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SignLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 按路线定位排序.
        /// </summary>
        public static string SM_OptionSetting_SignOrderByPostion {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SignOrderByPostion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 签退ip.
        /// </summary>
        public static string SM_OptionSetting_SignOut {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SignOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 使用智能补货功能【客户端&amp;微数据】.
        /// </summary>
        public static string SM_OptionSetting_SmartReplenish {
            get {
                return ResourceManager.GetString("SM_OptionSetting_SmartReplenish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 特价计算以价税合计判断.
        /// </summary>
        public static string SM_OptionSetting_specialCounterOfferWithTax {
            get {
                return ResourceManager.GetString("SM_OptionSetting_specialCounterOfferWithTax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 领用记录单超数提示.
        /// </summary>
        public static string SM_OptionSetting_StockAcquireNumOvertopAdvice {
            get {
                return ResourceManager.GetString("SM_OptionSetting_StockAcquireNumOvertopAdvice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出库成本与标准成本零差异, 因高于下列限额医保补助.
        /// </summary>
        public static string SM_OptionSetting_StockCostDiff0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_StockCostDiff0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出库成本与标准成本超出下列限额医保补助时, 补助以下列限额为准.
        /// </summary>
        public static string SM_OptionSetting_StockCostDiff1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_StockCostDiff1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出库成本与标准成本的差异医保不补助.
        /// </summary>
        public static string SM_OptionSetting_StockCostDiff2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_StockCostDiff2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 可用量不可分配.
        /// </summary>
        public static string SM_OptionSetting_StockOrderAvilableControlMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_StockOrderAvilableControlMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 占用量.
        /// </summary>
        public static string SM_OptionSetting_StockOrderAvilableControlMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_StockOrderAvilableControlMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 锁库量.
        /// </summary>
        public static string SM_OptionSetting_StockOrderAvilableControlMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_StockOrderAvilableControlMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扫描条码,同时显示条码及对应存货.
        /// </summary>
        public static string SM_OptionSetting_syncShowWhenScan {
            get {
                return ResourceManager.GetString("SM_OptionSetting_syncShowWhenScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 多人共账.
        /// </summary>
        public static string SM_OptionSetting_Tab1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 税额.
        /// </summary>
        public static string SM_OptionSetting_Tab10 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 税费结转处理.
        /// </summary>
        public static string SM_OptionSetting_Tab11 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 增值税.
        /// </summary>
        public static string SM_OptionSetting_Tab11_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 城建税及教育附加税.
        /// </summary>
        public static string SM_OptionSetting_Tab11_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab11_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 凭证.
        /// </summary>
        public static string SM_OptionSetting_Tab12 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 预算执行.
        /// </summary>
        public static string SM_OptionSetting_Tab13 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 保留.
        /// </summary>
        public static string SM_OptionSetting_Tab14 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销售终端管理【微数据专用】.
        /// </summary>
        public static string SM_OptionSetting_Tab15 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 拜访流程.
        /// </summary>
        public static string SM_OptionSetting_Tab16 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 其他参数.
        /// </summary>
        public static string SM_OptionSetting_Tab18 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 核算项目.
        /// </summary>
        public static string SM_OptionSetting_Tab2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 月结、注销、权限及消息预警【微数据专用】.
        /// </summary>
        public static string SM_OptionSetting_Tab3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 月结、注销.
        /// </summary>
        public static string SM_OptionSetting_Tab3_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 消息预警及审批.
        /// </summary>
        public static string SM_OptionSetting_Tab3_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab3_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 财务年结.
        /// </summary>
        public static string SM_OptionSetting_Tab4 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 费用报销单功能.
        /// </summary>
        public static string SM_OptionSetting_Tab5 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 往来单位.
        /// </summary>
        public static string SM_OptionSetting_Tab6 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 存货.
        /// </summary>
        public static string SM_OptionSetting_Tab7 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 存货选择.
        /// </summary>
        public static string SM_OptionSetting_Tab7_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab7_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 零售.
        /// </summary>
        public static string SM_OptionSetting_Tab7_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 在途及暂估.
        /// </summary>
        public static string SM_OptionSetting_Tab8 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 转账调汇.
        /// </summary>
        public static string SM_OptionSetting_Tab9 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Tab9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 结转方式.
        /// </summary>
        public static string SM_OptionSetting_TaxAccrualProcessingType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_TaxAccrualProcessingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 在途货暂估方式.
        /// </summary>
        public static string SM_OptionSetting_TemporayEstimateMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_TemporayEstimateMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 最近月份价格【劳动保护系统专用】.
        /// </summary>
        public static string SM_OptionSetting_TemporayEstimateMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_TemporayEstimateMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 存货核算中设置的匹配方式【标准】.
        /// </summary>
        public static string SM_OptionSetting_TemporayEstimateMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_TemporayEstimateMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 强力进行最后一期折旧处理（风险）.
        /// </summary>
        public static string SM_OptionSetting_TheLastMonthDepreciation {
            get {
                return ResourceManager.GetString("SM_OptionSetting_TheLastMonthDepreciation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 参数选项设置.
        /// </summary>
        public static string SM_OptionSetting_title {
            get {
                return ResourceManager.GetString("SM_OptionSetting_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编码长度.
        /// </summary>
        public static string SM_OptionSetting_txtAccountCodingLengthTitle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_txtAccountCodingLengthTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编码级次.
        /// </summary>
        public static string SM_OptionSetting_txtAccountCodingLevelTitle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_txtAccountCodingLevelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 支持会员账户操作.
        /// </summary>
        public static string SM_OptionSetting_UMember {
            get {
                return ResourceManager.GetString("SM_OptionSetting_UMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 反审核控制方式.
        /// </summary>
        public static string SM_OptionSetting_UnauditOption {
            get {
                return ResourceManager.GetString("SM_OptionSetting_UnauditOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 反审核时跳过严格限制检查.
        /// </summary>
        public static string SM_OptionSetting_UnauditOption_001 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_UnauditOption_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 反审核在指定日期内.
        /// </summary>
        public static string SM_OptionSetting_UnauditOption_002 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_UnauditOption_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 天天日结且未结账不能退出.
        /// </summary>
        public static string SM_OptionSetting_UnDaySettlementCannotQuit {
            get {
                return ResourceManager.GetString("SM_OptionSetting_UnDaySettlementCannotQuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 门店使用【专店使用，用于零售模块门店相关功能】.
        /// </summary>
        public static string SM_OptionSetting_UseRunShop {
            get {
                return ResourceManager.GetString("SM_OptionSetting_UseRunShop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 有效库存.
        /// </summary>
        public static string SM_OptionSetting_ValidInventory {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ValidInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 业务类型为SA03领用入库单的有效库存计算标志.
        /// </summary>
        public static string SM_OptionSetting_ValidInventoryForSA03 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ValidInventoryForSA03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 业务类型为SA04退用入库单的有效库存计算标志.
        /// </summary>
        public static string SM_OptionSetting_ValidInventoryForSA04 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ValidInventoryForSA04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 拜访流程.
        /// </summary>
        public static string SM_OptionSetting_VisitFlow {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 督导拜访.
        /// </summary>
        public static string SM_OptionSetting_VisitFlow_51207 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitFlow_51207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 经理拜访.
        /// </summary>
        public static string SM_OptionSetting_VisitFlow_51208 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitFlow_51208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高层拜访.
        /// </summary>
        public static string SM_OptionSetting_VisitFlow_51209 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitFlow_51209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 专业拜访.
        /// </summary>
        public static string SM_OptionSetting_VisitFlow_51214 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitFlow_51214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 终端拜访.
        /// </summary>
        public static string SM_OptionSetting_VisitFlow_51215 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitFlow_51215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 下班时间.
        /// </summary>
        public static string SM_OptionSetting_VisitOffWorkTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitOffWorkTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 上班时间.
        /// </summary>
        public static string SM_OptionSetting_VisitOnWorkTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VisitOnWorkTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 审核日期.
        /// </summary>
        public static string SM_OptionSetting_VoucherAuditDate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VoucherAuditDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 制单日期.
        /// </summary>
        public static string SM_OptionSetting_VoucherDate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_VoucherDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 周.
        /// </summary>
        public static string SM_OptionSetting_Week {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 制造费用分配方式.
        /// </summary>
        public static string SM_OptionSetting_WIPCostAllocationType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WIPCostAllocationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分配制造费用方式.
        /// </summary>
        public static string SM_OptionSetting_WIPCostAllocationTypeCharges {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WIPCostAllocationTypeCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 按选定的存货分配.
        /// </summary>
        public static string SM_OptionSetting_WIPCostAllocationTypeCharges_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WIPCostAllocationTypeCharges_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 按料品分类分配.
        /// </summary>
        public static string SM_OptionSetting_WIPCostAllocationTypeCharges_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WIPCostAllocationTypeCharges_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分配成本方式.
        /// </summary>
        public static string SM_OptionSetting_WIPCostAllocationTypeMaterial {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WIPCostAllocationTypeMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 按选定的存货分配.
        /// </summary>
        public static string SM_OptionSetting_WIPCostAllocationTypeMaterial_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WIPCostAllocationTypeMaterial_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 按料品分类分配.
        /// </summary>
        public static string SM_OptionSetting_WIPCostAllocationTypeMaterial_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WIPCostAllocationTypeMaterial_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 是否启用预申请单.
        /// </summary>
        public static string SM_OptionSetting_WithPrepaymentRequisition {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WithPrepaymentRequisition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 冲销.
        /// </summary>
        public static string SM_OptionSetting_WriteOff {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WriteOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 核销周期开始.
        /// </summary>
        public static string SM_OptionSetting_WriteOffCycle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WriteOffCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 核销周期单位.
        /// </summary>
        public static string SM_OptionSetting_WriteOffCycleType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WriteOffCycleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 过账之后.
        /// </summary>
        public static string SM_OptionSetting_WriteOffTimeTick {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WriteOffTimeTick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 冲销方式.
        /// </summary>
        public static string SM_OptionSetting_WriteOffType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WriteOffType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 原币.
        /// </summary>
        public static string SM_OptionSetting_WriteOffType_00 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WriteOffType_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 本币.
        /// </summary>
        public static string SM_OptionSetting_WriteOffType_01 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_WriteOffType_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 零出库成本计算方式.
        /// </summary>
        public static string SM_OptionSetting_ZeroOutStockCostMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ZeroOutStockCostMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 负单价及金额，正数量.
        /// </summary>
        public static string SM_OptionSetting_ZeroOutStockCostMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ZeroOutStockCostMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正单价及金额，负数量.
        /// </summary>
        public static string SM_OptionSetting_ZeroOutStockCostMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ZeroOutStockCostMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正单价、负数量及金额.
        /// </summary>
        public static string SM_OptionSetting_ZeroOutStockCostMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ZeroOutStockCostMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 负单价、负数量、正金额.
        /// </summary>
        public static string SM_OptionSetting_ZeroOutStockCostMode_3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ZeroOutStockCostMode_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 参数选项.
        /// </summary>
        public static string SM_Portal_ShowTitle {
            get {
                return ResourceManager.GetString("SM_Portal_ShowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 注意：只有查询到记录才能进行导出操作哟！！.
        /// </summary>
        public static string SM_SearchMessage_RptTip {
            get {
                return ResourceManager.GetString("SM_SearchMessage_RptTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 生成设置及发送时间.
        /// </summary>
        public static string SM_SettingSendTime {
            get {
                return ResourceManager.GetString("SM_SettingSendTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 启用.
        /// </summary>
        public static string SM_TerminalProcess_001 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 销售终端分类.
        /// </summary>
        public static string SM_TerminalProcess_002 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 负责人.
        /// </summary>
        public static string SM_TerminalProcess_003 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 客户类型.
        /// </summary>
        public static string SM_TerminalProcess_004 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 拜访坐标.
        /// </summary>
        public static string SM_TerminalProcess_005 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 客户等级.
        /// </summary>
        public static string SM_TerminalProcess_006 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 非暂估.
        /// </summary>
        public static string SM_TerminalProcess_007 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 会员积分.
        /// </summary>
        public static string SM_TerminalProcess_008 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 折扣率.
        /// </summary>
        public static string SM_TerminalProcess_009 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 是否分销商.
        /// </summary>
        public static string SM_TerminalProcess_010 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 门店信息.
        /// </summary>
        public static string SM_TerminalProcess_011 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 门店名称.
        /// </summary>
        public static string SM_TerminalProcess_012 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 门店负责人.
        /// </summary>
        public static string SM_TerminalProcess_013 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 店面面积.
        /// </summary>
        public static string SM_TerminalProcess_014 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 收银台数.
        /// </summary>
        public static string SM_TerminalProcess_015 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 门店总员工数.
        /// </summary>
        public static string SM_TerminalProcess_016 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 日营业额.
        /// </summary>
        public static string SM_TerminalProcess_017 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 录用员工.
        /// </summary>
        public static string SM_TerminalProcess_018 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 温馨提示.
        /// </summary>
        public static string SM_TerminalProcess_019 {
            get {
                return ResourceManager.GetString("SM_TerminalProcess_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ，切换模块将失去本次操作，是否继续?.
        /// </summary>
        public static string SM_UpgradeValidate_001 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 当前账套科目编码为4-2-2-2-2,不能使用ERP升级程序进行升级。请重新下载对应版本的安装程序进行安装。不支持自定义科目编码级次.
        /// </summary>
        public static string SM_UpgradeValidate_002 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 当前账套的版本为V6.0优盾版，不能使用ERP升级程序及Web客户端进行升级。请使用ERP升级程序进行升级。.
        /// </summary>
        public static string SM_UpgradeValidate_003 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 请在升级完私有版后进行升级.
        /// </summary>
        public static string SM_UpgradeValidate_004 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 当前账套版本：.
        /// </summary>
        public static string SM_UpgradeValidate_005 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (当前:.
        /// </summary>
        public static string SM_UpgradeValidate_006 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to )为私有优化版，不可用基础版升级程序升级，请使用优化版ERP升级程序进行升级.
        /// </summary>
        public static string SM_UpgradeValidate_007 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to )的平台组件文件ufassembly.dll不是升级必要文件,请检查.
        /// </summary>
        public static string SM_UpgradeValidate_008 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ),该版本基础性组件文件lib\UAPGL2008.dll缺失,请确认版本并联系管理员调整.
        /// </summary>
        public static string SM_UpgradeValidate_009 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 操作失败,请联系管理员.
        /// </summary>
        public static string SM_UpgradeValidate_010 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ,不能用小于5.0的版本升级程序进行升级.
        /// </summary>
        public static string SM_UpgradeValidate_011 {
            get {
                return ResourceManager.GetString("SM_UpgradeValidate_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 放弃审核签字.
        /// </summary>
        public static string SM_VoucherAuding_Cancel {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 是否放弃审核签字?.
        /// </summary>
        public static string SM_VoucherAuding_CancelTip {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_CancelTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 启用审核功能.
        /// </summary>
        public static string SM_VoucherAuding_IsNeedAudit {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_IsNeedAudit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 启用审核流邮件.
        /// </summary>
        public static string SM_VoucherAuding_IsNeedWFEmail {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_IsNeedWFEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 启用审核流功能.
        /// </summary>
        public static string SM_VoucherAuding_IsNeedWorkFlow {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_IsNeedWorkFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 打印记账凭证也打印标准附录.
        /// </summary>
        public static string SM_VoucherAuding_IsPrint {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_IsPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 当前用户不是标准附录审核人,请按“放弃审核签字”按钮取消审核,并在系统设置中指定审核人.
        /// </summary>
        public static string SM_VoucherAuding_MBAudit {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_MBAudit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 附件名称.
        /// </summary>
        public static string SM_VoucherAuding_Name {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 确保附件验收完毕.
        /// </summary>
        public static string SM_VoucherAuding_Ok {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 确认完成附件验收?.
        /// </summary>
        public static string SM_VoucherAuding_OkTip {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_OkTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 去选项设置.
        /// </summary>
        public static string SM_VoucherAuding_OptionSetting {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_OptionSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 去设置审核流.
        /// </summary>
        public static string SM_VoucherAuding_SetUpWorkFlow {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_SetUpWorkFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 附件签约人.
        /// </summary>
        public static string SM_VoucherAuding_SupName {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_SupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 标准审核.
        /// </summary>
        public static string SM_VoucherAuding_title {
            get {
                return ResourceManager.GetString("SM_VoucherAuding_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自动编码的存货辅助项只能录入本辅助核算项,请检查辅助项目设置 .
        /// </summary>
        public static string SM_VoucherCoding_001 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 应用到所有凭证.
        /// </summary>
        public static string SM_VoucherCoding_ApplyAll {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_ApplyAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自动编码.
        /// </summary>
        public static string SM_VoucherCoding_AutoCoding {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_AutoCoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编码.
        /// </summary>
        public static string SM_VoucherCoding_Basearchivecode {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Basearchivecode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 单据库编码.
        /// </summary>
        public static string SM_VoucherCoding_Basearchivename {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Basearchivename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编码小例子.
        /// </summary>
        public static string SM_VoucherCoding_Demo {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Demo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 退出.
        /// </summary>
        public static string SM_VoucherCoding_Exit {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 公共系统参数设置.
        /// </summary>
        public static string SM_VoucherCoding_GlobalArgumentSetting {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_GlobalArgumentSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自动编码.
        /// </summary>
        public static string SM_VoucherCoding_IsAutoNoneOnAdding {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_IsAutoNoneOnAdding", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
