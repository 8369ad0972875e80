namespace Resources {
    /// <summary>
    ///   一個強類型的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，是利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class PR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PR() {
        }
        
        /// <summary>
        ///   傳回這個類別所使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.PR", typeof(PR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，對所有資源查閱
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢類似找無 PromotionAuth 主檔之資料 的當地語系化字串。
        /// </summary>
        public static string PR_Auth_NoStoreAuth {
            get {
                return ResourceManager.GetString("PR_Auth_NoStoreAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似零售合計實付金額 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_RetailAmount01 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_RetailAmount01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似零售合計數量 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_RetailAmount02 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_RetailAmount02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似零售合計數量/合計實付金額 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_RetailAmount03 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_RetailAmount03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似導購合計實付金額 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_ShopGuide01 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_ShopGuide01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似導購合計數量 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_ShopGuide02 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_ShopGuide02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似導購_C 合計實付金額 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_ShopGuide03 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_ShopGuide03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似導購_C 合計數量 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_ShopGuide04 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_ShopGuide04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似導購_C 合計數量/合計實付金額 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_ShopGuide05 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_ShopGuide05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似導購 合計數量/合計實付金額 的當地語系化字串。
        /// </summary>
        public static string PR_BenefitAnalysisRpt_ShopGuide06 {
            get {
                return ResourceManager.GetString("PR_BenefitAnalysisRpt_ShopGuide06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 組合類促銷 ：第 {0} 行：加價購金額為0】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_AdditionalPriceIsZero {
            get {
                return ResourceManager.GetString("PR_ImportExport_AdditionalPriceIsZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠抵用券發行明細】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_Batch_DisEnable {
            get {
                return ResourceManager.GetString("PR_ImportExport_Batch_DisEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【優惠抵用券發行已設定天數，抵用率為0%】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_Batch_DueDaysRateZero {
            get {
                return ResourceManager.GetString("PR_ImportExport_Batch_DueDaysRateZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【優惠抵用券發行已設定抵用率為0%，作廢日為0】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_Batch_DueDaysZero {
            get {
                return ResourceManager.GetString("PR_ImportExport_Batch_DueDaysZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠抵用券發行明細】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_Batch_NotExisted {
            get {
                return ResourceManager.GetString("PR_ImportExport_Batch_NotExisted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【優惠抵用券發行設定數字過大，致系統無法辨識】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_Batch_OverNum {
            get {
                return ResourceManager.GetString("PR_ImportExport_Batch_OverNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【優惠抵用券發行已勾選已設定抵用率及作廢日，發行方式未勾選已設定天數】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_Batch_PeriodDisEnable {
            get {
                return ResourceManager.GetString("PR_ImportExport_Batch_PeriodDisEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【折讓金額權重為0或等於基本促銷折讓金額】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_DiscountAmountIsNull {
            get {
                return ResourceManager.GetString("PR_ImportExport_DiscountAmountIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 組合類促銷 ：第 {0} 行：商品【{1}】 ，價格【{2}】此商品行為贈品且未選取手動挑點模式，請設定零售價、數量、異動類型及參加促銷】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_Gift {
            get {
                return ResourceManager.GetString("PR_ImportExport_Gift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似頁簽3 優惠方式/9種特殊行銷，任一行贈品至少填寫一個以上參數 
        ///系統只能驗證贈品商品是否交由收銀機挑點，無法驗證是否單一行贈品分兩行給予贈品» 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_GiftDetails {
            get {
                return ResourceManager.GetString("PR_ImportExport_GiftDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 全場贈品特惠　：第 {0} 行：贈品商品配置的庫存來源不是調撥量庫存模式而且不是公共庫存】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_GiftInventoryDisabled {
            get {
                return ResourceManager.GetString("PR_ImportExport_GiftInventoryDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 全場贈品特惠　：第 {0} 行：在庫存表裡有庫存資料，上傳資料與庫存資料不匹配，請重新調整上傳資料或者上網維護庫存表中贈品的庫存模式、明細配比】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_GiftInventoryError {
            get {
                return ResourceManager.GetString("PR_ImportExport_GiftInventoryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 全場贈品特惠　：第 {0} 行：贈品商品由陳列商品適用條件產生或加贈不算銷售業績而且不算人事費用】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_GiftInventoryNotSaleAndLaborCost {
            get {
                return ResourceManager.GetString("PR_ImportExport_GiftInventoryNotSaleAndLaborCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【行：{0}】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_GiftRowNumber {
            get {
                return ResourceManager.GetString("PR_ImportExport_GiftRowNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 全場贈品特惠　：第 {0} 行：贈品商品的包裝單位應該是1】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_GiftUnitError {
            get {
                return ResourceManager.GetString("PR_ImportExport_GiftUnitError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 全場贈品特惠 ：第 {0} 行：贈品商品【{1}、{2}、{3}、{4}】重複】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_ImportGiftRepeat {
            get {
                return ResourceManager.GetString("PR_ImportExport_ImportGiftRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 商品明細 - 指定商品單品全場特惠：第 {0} 行：商品【{1}】 重複】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_ImportRepeat {
            get {
                return ResourceManager.GetString("PR_ImportExport_ImportRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 商品明細 - 指定商品單品全場特惠：第 {0} 行：商品【{1}】 商品配置的庫存來源不是調撥量庫存模式而且不是公共庫存】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_InventoryDisabled {
            get {
                return ResourceManager.GetString("PR_ImportExport_InventoryDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 商品明細 - 指定商品單品全場特惠：第 {0} 行：商品【{1}】：在庫存表裡有庫存資料，上傳資料與庫存資料不匹配，請重新調整上傳資料或者上網維護庫存表中商品的庫存模式、明細配比】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_InventoryError {
            get {
                return ResourceManager.GetString("PR_ImportExport_InventoryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 商品明細 - 指定商品單品全場特惠：第 {0} 行：商品【{1}】 商品由陳列商品適用條件產生或加贈不算銷售業績而且不算人事費用】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_InventoryNotSaleAndLaborCost {
            get {
                return ResourceManager.GetString("PR_ImportExport_InventoryNotSaleAndLaborCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【贈品限量活動數量和贈品限量活動每日數量，不能都有數量】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_LimitedGiftQuantityAndDayLimitedGiftQuantityBothHasValue {
            get {
                return ResourceManager.GetString("PR_ImportExport_LimitedGiftQuantityAndDayLimitedGiftQuantityBothHasValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【商品限量活動數量和商品限量活動每日數量，不能都有數量】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_LimitedSaleQuantityAndDayLimitedSaleQuantityBothHasValue {
            get {
                return ResourceManager.GetString("PR_ImportExport_LimitedSaleQuantityAndDayLimitedSaleQuantityBothHasValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷活動加贈商品，任一行最少填寫一個參數】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_PromotionInventoryDetails {
            get {
                return ResourceManager.GetString("PR_ImportExport_PromotionInventoryDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【達成數量為0或為空值，表示無消費金額或達成數量】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_QuantityMeetIsNull {
            get {
                return ResourceManager.GetString("PR_ImportExport_QuantityMeetIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似頁簽3 優惠方式/ 8.東方卡特惠，如果商品明細類別不是贈品必須填寫零售價、數量、異動類型。 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_TrussDetails {
            get {
                return ResourceManager.GetString("PR_ImportExport_TrussDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷商品數量為0或為空值，表示不限制商品種類數】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_TrussQuantityIsNull {
            get {
                return ResourceManager.GetString("PR_ImportExport_TrussQuantityIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 - 全場贈品特惠　：第 {0} 行：商品【{1}】 商品的包裝單位應該是1】 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExport_UnitError {
            get {
                return ResourceManager.GetString("PR_ImportExport_UnitError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似113.銷售後單品折讓 為單一商品促銷折讓（限銷售交易後即能發生促銷作業） 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_SaleSingleCashBack {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_SaleSingleCashBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似116.銷售後單品換贈品 為單一商品促銷贈品（限銷售交易後即能發生促銷作業） 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_SaleSingleFullGift {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_SaleSingleFullGift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似103.單品折扣 為單一商品促銷折扣（須以單品選擇商品） 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_SingleCashBack {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_SingleCashBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似109.單品特惠 為單一商品促銷折扣（須以單品選擇商品） 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_SingleDiscount {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_SingleDiscount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似102.單品換贈品 為單一商品促銷贈品（須以單品選擇商品） 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_SingleFullGift {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_SingleFullGift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似115.東方卡消費滿額回現 為組合類/會員綜合類促銷折現 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_TrussFullCashBack {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_TrussFullCashBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似115.東方卡消費滿額換購 為組合類/會員綜合類促銷加價購 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_TrussFullGiftDetails {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_TrussFullGiftDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似115.東方卡消費滿額換購 為組合類/會員綜合類促銷贈品 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_TrussFullGiftSubsDetails {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_TrussFullGiftSubsDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似104.東方卡消費滿額贈送 為組合類/會員綜合類促銷贈品 的當地語系化字串。
        /// </summary>
        public static string PR_ImportExportDescription_WholeFullGift {
            get {
                return ResourceManager.GetString("PR_ImportExportDescription_WholeFullGift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似全場滿額回現 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDesc_024 {
            get {
                return ResourceManager.GetString("PR_PromotionDesc_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 促銷代號：&lt;STRONG&gt;{0}&lt;/STRONG&gt;，促銷類型：{1}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_001 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 使用資格：{0}，使用對象：{1}，適用組織：{2}，促銷通路：{3}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_002 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似時間設定：{0}{1}{2}{3}{4}{17}{18}{5}{6}{16}{7}{8}{19}，生效時間：{9}~{10}，星期週期：&lt;SPAN style=&quot;background:#f9f902&quot;&gt;{11}&lt;/SPAN&gt;，每日時間：{16}&lt;SPAN&gt;{14}~{15}&lt;/SPAN&gt;，活動備註：{20}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_003 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 優惠獲取方式：未填寫。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_008 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：類型：{0}、加贈不算銷售業績、加贈不算人事費用。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_009 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：類型：{0}、加贈算銷售業績、加贈算人事費用。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_010 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：類型：{0}、加贈算銷售業績、加贈不算人事費用。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_011 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：類型：{0}、加贈不算銷售業績、加贈算人事費用。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_012 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：扣除{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_013 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：不扣除{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_013_1 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_013_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：當性質=ATC、ATC+、ATC-，扣除。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_014 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：當性質=ATC、ATC+、ATC-，扣除{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_015 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：當性質=ATC、ATC+、ATC-，不扣除{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_015_1 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_015_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：使用滿額回饋金需扣取面額。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_016 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：滿額回饋金規則：依面額{0}總合抵減。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_017 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：滿額回饋金規則：依交易筆數{0}每筆抵減。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_018 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：滿額回饋金規則：依交易筆數{0}發行一張用券。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_0181 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_0181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：依面額{0}再依交易筆數{1}每筆抵減。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_019 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠獲取方式：依面額{0}再依交易筆數{1}發行一張用券。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_020 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠方式：進入促銷作業自動扣除 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_023 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠方式：進入促銷作業需手動操作扣除 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_024 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠方式：已累積消費金額{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_025 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠方式：尚未累積消費金額{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_026 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠方式：已累積商品數量{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_027 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠方式：尚未累積商品數量{0}。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_028 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似優惠方式：已發送消費滿額回饋金。 的當地語系化字串。
        /// </summary>
        public static string PR_PromotionDetails_029 {
            get {
                return ResourceManager.GetString("PR_PromotionDetails_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似促銷銷售效益分析表 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionBenefitAnalysisRpt_0001 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionBenefitAnalysisRpt_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似查詢條件：查詢區間： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionBenefitAnalysisRpt_0002 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionBenefitAnalysisRpt_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似門市: 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionBenefitAnalysisRpt_0003 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionBenefitAnalysisRpt_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似開窗選項 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00001 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似門市列表 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00002 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似促銷活動明細表 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00003 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似促銷代號： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00004 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似促銷類型： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00005 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似使用資格： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00006 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似使用對象： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00007 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似適用門市： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00008 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似促銷狀態： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00009 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似查詢條件 促銷代號： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00010 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似查詢條件 門市： 的當地語系化字串。
        /// </summary>
        public static string PR_Report_PromotionDetailRpt_00011 {
            get {
                return ResourceManager.GetString("PR_Report_PromotionDetailRpt_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似贈送 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00018 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似購滿 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00019 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 商品明細頁簽：{0}行：台灣聯通編號空白】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00020 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似組合類 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00021 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷時間拆分異常，時間區間過大，請更改設定。】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00022 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似東方卡消費滿額贈送 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00023 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 已累積消費金額：{1}, 累積金額匹配{2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00024 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 性質是為：{1}的明細匹配 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00025 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【門市回饋金區間設置與回饋金明細重疊。門市回饋金面額：{0}，起始面額：{1}，結束面額：{2}      回饋金明細起始面額：{3}，回饋金明細結束面額【{4}】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00026 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷模式【1】,促銷活動設定，每筆交易最多適用指定面額範圍的促銷種類只能為【1】, 門市回饋金面額：{0}，起始面額：{1}，結束面額：{2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00027 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷模式【1】,促銷活動設定，每筆交易同種促銷活動只能發送1張滿額回饋金, 門市回饋金面額：{0}，起始面額：{1}，結束面額：{2}         回饋金明細起始面額：{3}，回饋金明細結束面額【{4}】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00028 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷模式【1】,分期付款已滿額，系統多次發送促銷贈送滿額回饋金 門市回饋金面額：{0}，起始面額：{1}，結束面額：{2}       回饋金明細起始面額：{3}，滿額回饋金面額：{4} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00029 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷模式【1】,分期付款已滿額，系統多次發送促銷贈送滿額回饋金 門市回饋金面額：{0}，起始面額：{1}，結束面額：{2}      回饋金明細起始面額：{3}，滿額回饋金面額：{4}，滿額回饋金次數：{5} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00030 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 累積消費金額：{1}, 累積金額匹配{2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00031 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 已累積消費金額：{1}, 累積金額： 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00032 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 累積消費金額：{1}, 累積金額： 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00033 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【該券規則已經設定了{0}行】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00034 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【第【{0}】行，面額要【大於】已匯入的規則】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00035 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【第【{0}】行，面額要【小於】已匯入的規則】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00036 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【第【{0}】行，交易筆數要【大於】已匯入的規則】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00037 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【第【{0}】行，交易筆數要【小於】已匯入的規則】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00038 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【第【{0}】行，優惠券面額和交易筆數都有值，無法確認維護優惠券面額還是交易筆數】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00039 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【{0}行:商品策略營業面應和財務面一致】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00040 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【組合促銷中{0}行額外商品需促銷類型與參加促銷都要勾選  或  非零售排除都不勾選】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00041 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 【第{0}行：前門市回饋金設置為累積消費滿額贈送】 或【組合類促銷設定】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00042 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷代號匯入時使用，匯入之PromotionNo重複】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00043 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 已發送滿額：已發送, 發送匹配{1} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00044 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 已發送滿額：未發送, 發送匹配{1} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00045 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 積分單位(元)：{1}, 實際消費單位：{2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00046 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 贈送點數：{1}, 實際贈送點數：{2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00047 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 發送最小消費門檻：{1}, 實際消費金額：{2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00048 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 回饋券類型：{1}, {2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00049 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 回饋金{1} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00050 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 折讓類型：{1}, {2} 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00051 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 抵用券面額：{1}, 用券面額發生變化：限時點數濫用 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00052 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 明細列表商品具比重總和超過100%】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00053 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 指定商品特惠規則中，商品為贈品時，必須勾選挑點模式】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00054 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 指定商品特惠規則中，商品設置銷售及抽成勾選同時存在，同一異動類型僅允許勾選1項】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00055 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 指定商品特惠規則中，商品設置新作異動類型時，作銷售勾選必須為起用】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00056 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 指定商品特惠規則中，第(N)行商品設定作新作異動類型與第(M)行商品具循環計價屬性計價方式設定產生衝突】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00057 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 指定商品特惠規則中，第(N)行商品設定作新作異動類型與第(M)行商品具循環計價屬性計價方式設定產生衝突】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00058 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 指定商品特惠規則中，商品為贈品時，促銷類型、參加促銷勾選會產生衝突，請調整商品明細設定】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00059 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 商品明細 {1}錯誤： 指定商品特惠規則中，調整價格變化設定與商品調價設定相衝突】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00060 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【無異動類型時，同一商品及螢幕顯示價格無法同時勾選銷售與抽成，所在商品明細列表第{0}筆】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00061 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【新做異動時，調整後零售價必須大於或等於當前零售價，調整後零售價預設與當前零售價相同】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00062 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【上傳失敗，儲存資料時發生錯誤】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00063 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷代號上傳時所設定的商品參數不允許設定為'贈品'】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00064 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 【第{0}行：此款券規則商品的累積消費金額已設定】 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00065 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式 【第{0}行：已發送消費滿額回饋金】 】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00066 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【此商品{0}是套做商品,不允許新做銷售】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00067 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00067", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【此商品{0}當日門市價為{1},調後零售價在組合商品屬性設定中，請設定零售價大於此數值，若零售價相同，請考慮折讓券/回饋金綜合特惠】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00068 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 抵用券面額：{1}, 擴大券面額限制條件：購分期付款】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00069 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 抵用券面額：{1}, 擴大券面額限制條件：非現金支付(現金比重)】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00070 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 抵用券面額：{1}, 擴大券面額限制條件：非贈品】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00071 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配, 抵用券面額：{1}, 擴大券面額限制條件：PR_SalesPromotion_00071 {2}】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00072 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料 - 優惠獲取方式  類型：{0}的明細資料與門市設定不匹配】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00073 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料-{0}指定商品特惠規則中，東方卡回饋金與契作活動【{1}】沖消設定衝突，請重新檢視設定】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00074 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【匯入失敗，卡號{0}格式錯誤】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00075 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【匯入失敗，卡號長度錯誤，卡號為16碼】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00076 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【超過最大允許匯入卡號數量限制{0}條】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_00077 {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_00077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似驗證失敗請補全以下必要資料。 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotion_Validate {
            get {
                return ResourceManager.GetString("PR_SalesPromotion_Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 類：{0}： ，不允許為空 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00001 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 贈送 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00002 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 購滿 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00003 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 促銷明細資料，第{0}行中，台灣聯通編號不允許為空】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00004 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 組合類 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00005 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 東方卡消費滿額贈送 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00006 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 折讓金額此欄位不允許空值 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00007 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【第{0}行，優惠券面額和交易筆數都沒有值，無法確認維護優惠券面額還是交易筆數】 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00008 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 回饋券面額和交易筆數都沒有值，無法確認維護回饋券面額還是交易筆數 的當地語系化字串。
        /// </summary>
        public static string PR_SalesPromotionValueEmpty_00009 {
            get {
                return ResourceManager.GetString("PR_SalesPromotionValueEmpty_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似緊急操作原因 的當地語系化字串。
        /// </summary>
        public static string PR_SingleDiscount_Tip01 {
            get {
                return ResourceManager.GetString("PR_SingleDiscount_Tip01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料-{0}指定商品特惠規則中，不允許勾選對會員進行促銷贈送滿額回饋金，因本規則已設定抵用券面額限制條件為目標客戶，請重新設定】 的當地語系化字串。
        /// </summary>
        public static string PR_SyncError_Customer {
            get {
                return ResourceManager.GetString("PR_SyncError_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似詳情 的當地語系化字串。
        /// </summary>
        public static string PR_SyncError_Detail {
            get {
                return ResourceManager.GetString("PR_SyncError_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料-{0}指定商品特惠規則中，不允許勾選對會員進行促銷贈送滿額回饋金，因本規則已設定會員類型為目標客戶，請重新設定會員類型或取消勾選贈送滿額回饋金】 的當地語系化字串。
        /// </summary>
        public static string PR_SyncError_MemberType {
            get {
                return ResourceManager.GetString("PR_SyncError_MemberType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料-{0}指定商品特惠規則中，加價購商品與常促贈品衝突，請重新檢視設定】 的當地語系化字串。
        /// </summary>
        public static string PR_SyncError_Mult {
            get {
                return ResourceManager.GetString("PR_SyncError_Mult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料·指定商品特惠規則中，使用門市未勾選{0}支援回饋金，請檢視設定。】 的當地語系化字串。
        /// </summary>
        public static string PR_SyncError_Store {
            get {
                return ResourceManager.GetString("PR_SyncError_Store", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【促銷明細資料-{0}指定商品特惠規則中，回饋金抵用券與契作活動【{1}】沖消設定衝突，請重新檢視設定】 的當地語系化字串。
        /// </summary>
        public static string PR_SyncError_Subs {
            get {
                return ResourceManager.GetString("PR_SyncError_Subs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似只允許做1張東方卡交易。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00006 {
            get {
                return ResourceManager.GetString("PR_UA_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似此券之發行張數不足，請恢復一般商品交易。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00008 {
            get {
                return ResourceManager.GetString("PR_UA_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似此券已發行達{0}張，已達限量，請恢復一般商品交易。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00009 {
            get {
                return ResourceManager.GetString("PR_UA_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似無該折讓券相關之發行資料，請檢查系統設定。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00010 {
            get {
                return ResourceManager.GetString("PR_UA_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似此券之折讓次數已達{0}次，已達使用限制，請恢復一般商品交易。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00011 {
            get {
                return ResourceManager.GetString("PR_UA_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似此指定商品全場特惠規則，作業日期 {0} {1} 時間 {2} {3} 於門市優惠方式商品明細資料不存在。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00014 {
            get {
                return ResourceManager.GetString("PR_UA_00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【{0}{1}{2}】錯誤，誤差為允許誤差的{3}倍。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00015 {
            get {
                return ResourceManager.GetString("PR_UA_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【{0}{1}採用競價資訊】，請至現金帳判斷是否已執行採購入庫。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00026 {
            get {
                return ResourceManager.GetString("PR_UA_00026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似芒果未執行採購入庫，該商品明細合計金額。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00029 {
            get {
                return ResourceManager.GetString("PR_UA_00029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似金額不一致，請進入進銷存檢核異常報表，重新檢查資料。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00030 {
            get {
                return ResourceManager.GetString("PR_UA_00030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似現金條碼未完全沖銷，明細於現金條碼重印報表，刪除發票明細內容可重新產生沖銷明細。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00031 {
            get {
                return ResourceManager.GetString("PR_UA_00031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似使用抵用券時付款方式需為現金。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00032 {
            get {
                return ResourceManager.GetString("PR_UA_00032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似零售交易不可將未發行東方卡做退貨還回。 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00034 {
            get {
                return ResourceManager.GetString("PR_UA_00034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似交易代號：{0}系統在進行自動化流程時發生錯誤,流程度中斷, 請檢查發生錯誤， 使用參數為：{1} 錯誤異常訊息為：{2} 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00042 {
            get {
                return ResourceManager.GetString("PR_UA_00042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【執行方法】{0} 參數：{1} 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00043 {
            get {
                return ResourceManager.GetString("PR_UA_00043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似【進銷存資料有誤】 的當地語系化字串。
        /// </summary>
        public static string PR_UA_00044 {
            get {
                return ResourceManager.GetString("PR_UA_00044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似本日同贈品抽點已達上限，不允許更改門市優惠方式設定 的當地語系化字串。
        /// </summary>
        public static string PR_WholeFullSingleInventory_Limit {
            get {
                return ResourceManager.GetString("PR_WholeFullSingleInventory_Limit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似無全場加贈配置或加贈配置無發放數量 的當地語系化字串。
        /// </summary>
        public static string PR_WholeFullSingleInventory_NoData {
            get {
                return ResourceManager.GetString("PR_WholeFullSingleInventory_NoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似配置：贈品無單位 的當地語系化字串。
        /// </summary>
        public static string PR_WholeFullSingleInventory_Unit {
            get {
                return ResourceManager.GetString("PR_WholeFullSingleInventory_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 當類型勾選為'損'時，發行方式勾選為非軟體發行時 的當地語系化字串。
        /// </summary>
        public static string PR01_01 {
            get {
                return ResourceManager.GetString("PR01_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 當類型勾選為'損'時，發行方式勾選為非軟體發行時 的當地語系化字串。
        /// </summary>
        public static string PR01_02 {
            get {
                return ResourceManager.GetString("PR01_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 一般檢核 的當地語系化字串。
        /// </summary>
        public static string PR0501_01_01 {
            get {
                return ResourceManager.GetString("PR0501_01_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 1】不允許【ATC + 】 的當地語系化字串。
        /// </summary>
        public static string PR0501_01_02 {
            get {
                return ResourceManager.GetString("PR0501_01_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、Issue = 0】不允許【ATC + 】 的當地語系化字串。
        /// </summary>
        public static string PR0501_01_03 {
            get {
                return ResourceManager.GetString("PR0501_01_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為 ATC - 時，不允許在上述兩種促銷方式之前存在【ATC + 】 的當地語系化字串。
        /// </summary>
        public static string PR0501_01_04 {
            get {
                return ResourceManager.GetString("PR0501_01_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為 ATC - 時，不允許在上述兩種促銷方式量之前存在【ATC + 】 的當地語系化字串。
        /// </summary>
        public static string PR0501_01_04_A {
            get {
                return ResourceManager.GetString("PR0501_01_04_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【当Effection = 1】金額錯誤。當【優惠類別 = 滿額回饋金】時 【發行方式 = 軟體發行】，發行金額必須等於【滿額回饋金檔內之滿額回饋金】 的當地語系化字串。
        /// </summary>
        public static string PR0501_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0501_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【当Effection = 2 and Issue = 0】金額驗證錯誤。當【優惠類別 = 滿額回饋金】時 【發行方式 = 人工發行或組合發行】，發行金額必須等於【抵用券規則檔內之發行價錢】 的當地語系化字串。
        /// </summary>
        public static string PR0501_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0501_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【當Effection = 3 】 的當地語系化字串。
        /// </summary>
        public static string PR0501_PromotionDesc_03 {
            get {
                return ResourceManager.GetString("PR0501_PromotionDesc_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【PromotionTickets = 8】 的當地語系化字串。
        /// </summary>
        public static string PR0501_PromotionDesc_04 {
            get {
                return ResourceManager.GetString("PR0501_PromotionDesc_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Casher =0 and StoreDefine = 1 or 2】 的當地語系化字串。
        /// </summary>
        public static string PR0501_PromotionDesc_05 {
            get {
                return ResourceManager.GetString("PR0501_PromotionDesc_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【 UsedCount必須介於一到二】 的當地語系化字串。
        /// </summary>
        public static string PR0501_PromotionDesc_06 {
            get {
                return ResourceManager.GetString("PR0501_PromotionDesc_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 1】 不允許【ATC-】 的當地語系化字串。
        /// </summary>
        public static string PR0501_PromotionDesc_07 {
            get {
                return ResourceManager.GetString("PR0501_PromotionDesc_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0501_URL {
            get {
                return ResourceManager.GetString("PR0501_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 一般性檢查 的當地語系化字串。
        /// </summary>
        public static string PR0502_01_05 {
            get {
                return ResourceManager.GetString("PR0502_01_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 116.銷售後單品換贈品，當型態為ATCone, Retail的時候只能在此選【ATC-】 的當地語系化字串。
        /// </summary>
        public static string PR0502_01_06 {
            get {
                return ResourceManager.GetString("PR0502_01_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 116.銷售後單品換贈品，當型態為ATCone, Retail的時候只能在此選【ATC-】 的當地語系化字串。
        /// </summary>
        public static string PR0502_01_06_A {
            get {
                return ResourceManager.GetString("PR0502_01_06_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0502_02_01 {
            get {
                return ResourceManager.GetString("PR0502_02_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0502_02_02 {
            get {
                return ResourceManager.GetString("PR0502_02_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0502_02_02_A {
            get {
                return ResourceManager.GetString("PR0502_02_02_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 1】 的當地語系化字串。
        /// </summary>
        public static string PR0502_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0502_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2， 3 】 的當地語系化字串。
        /// </summary>
        public static string PR0502_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0502_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【PromotionTickets = 4】 的當地語系化字串。
        /// </summary>
        public static string PR0502_PromotionDesc_03 {
            get {
                return ResourceManager.GetString("PR0502_PromotionDesc_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0502_URL {
            get {
                return ResourceManager.GetString("PR0502_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 一般性檢查 的當地語系化字串。
        /// </summary>
        public static string PR0503_01_07 {
            get {
                return ResourceManager.GetString("PR0503_01_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為 ATC - 時，不允許在上述兩種促銷方式量前存在【ATC - 】 的當地語系化字串。
        /// </summary>
        public static string PR0503_01_08 {
            get {
                return ResourceManager.GetString("PR0503_01_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為 ATC - 時，不允許在上述兩種促銷方式量前存在【ATC - 】 的當地語系化字串。
        /// </summary>
        public static string PR0503_01_08_A {
            get {
                return ResourceManager.GetString("PR0503_01_08_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0503_02_03 {
            get {
                return ResourceManager.GetString("PR0503_02_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0503_02_04 {
            get {
                return ResourceManager.GetString("PR0503_02_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0503_02_04_A {
            get {
                return ResourceManager.GetString("PR0503_02_04_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 1】 的當地語系化字串。
        /// </summary>
        public static string PR0503_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0503_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、Issue = 0】 的當地語系化字串。
        /// </summary>
        public static string PR0503_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0503_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0503_URL {
            get {
                return ResourceManager.GetString("PR0503_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 基本檢核 的當地語系化字串。
        /// </summary>
        public static string PR0504_01_09 {
            get {
                return ResourceManager.GetString("PR0504_01_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 116.銷售後單品換贈品，當型態為ATCone, Retail的時候只能在此選【ATC Plus】 的當地語系化字串。
        /// </summary>
        public static string PR0504_01_10 {
            get {
                return ResourceManager.GetString("PR0504_01_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 116.銷售後單品換贈品，當型態為ATCone, Retail的時候只能在此選【ATC Plus】 的當地語系化字串。
        /// </summary>
        public static string PR0504_01_10_A {
            get {
                return ResourceManager.GetString("PR0504_01_10_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0504_02_05 {
            get {
                return ResourceManager.GetString("PR0504_02_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0504_02_06 {
            get {
                return ResourceManager.GetString("PR0504_02_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0504_02_06_A {
            get {
                return ResourceManager.GetString("PR0504_02_06_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 1】 的當地語系化字串。
        /// </summary>
        public static string PR0504_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0504_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、Issue = 0】 的當地語系化字串。
        /// </summary>
        public static string PR0504_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0504_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【PromotionTickets = 9】 的當地語系化字串。
        /// </summary>
        public static string PR0504_PromotionDesc_03 {
            get {
                return ResourceManager.GetString("PR0504_PromotionDesc_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Casher =0 , StoreDefine = 1 or 2】 的當地語系化字串。
        /// </summary>
        public static string PR0504_PromotionDesc_04 {
            get {
                return ResourceManager.GetString("PR0504_PromotionDesc_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0504_URL {
            get {
                return ResourceManager.GetString("PR0504_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 基本檢核 的當地語系化字串。
        /// </summary>
        public static string PR0505_01_11 {
            get {
                return ResourceManager.GetString("PR0505_01_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為ATC + 時，不允許在上述兩種促銷方式量後存在【ATC - 】 的當地語系化字串。
        /// </summary>
        public static string PR0505_01_12 {
            get {
                return ResourceManager.GetString("PR0505_01_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為ATC + 時，不允許在上述兩種促銷方式量後存在【ATC - 】 的當地語系化字串。
        /// </summary>
        public static string PR0505_01_12_A {
            get {
                return ResourceManager.GetString("PR0505_01_12_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0505_02_07 {
            get {
                return ResourceManager.GetString("PR0505_02_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0505_02_08 {
            get {
                return ResourceManager.GetString("PR0505_02_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未審核 的當地語系化字串。
        /// </summary>
        public static string PR0505_02_08_A {
            get {
                return ResourceManager.GetString("PR0505_02_08_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 1】 的當地語系化字串。
        /// </summary>
        public static string PR0505_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0505_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、Issue = 0】 的當地語系化字串。
        /// </summary>
        public static string PR0505_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0505_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0505_URL {
            get {
                return ResourceManager.GetString("PR0505_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 一般性檢查 的當地語系化字串。
        /// </summary>
        public static string PR0506_03_01 {
            get {
                return ResourceManager.GetString("PR0506_03_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0506_03_02 {
            get {
                return ResourceManager.GetString("PR0506_03_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0506_03_02_A {
            get {
                return ResourceManager.GetString("PR0506_03_02_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻115.東方卡消費滿額贈送，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0506_03_03 {
            get {
                return ResourceManager.GetString("PR0506_03_03", resourceCulture);
            }
        }
        
        public static string PR0506_03_04 {
            get {
                return ResourceManager.GetString("PR0506_03_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻115.東方卡消費滿額贈送，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0506_03_04_A {
            get {
                return ResourceManager.GetString("PR0506_03_04_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 1】 出貨錯誤。當【優惠類別 != 滿額回饋金】，【Effection = 1】 时，【發行方式 != 軟體發行】 的當地語系化字串。
        /// </summary>
        public static string PR0506_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0506_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、3 and Issue = 0】 的當地語系化字串。
        /// </summary>
        public static string PR0506_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0506_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0506_URL {
            get {
                return ResourceManager.GetString("PR0506_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 一般性檢查 的當地語系化字串。
        /// </summary>
        public static string PR0507_03_05 {
            get {
                return ResourceManager.GetString("PR0507_03_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0507_03_06 {
            get {
                return ResourceManager.GetString("PR0507_03_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0507_03_06_A {
            get {
                return ResourceManager.GetString("PR0507_03_06_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、3 】 的當地語系化字串。
        /// </summary>
        public static string PR0507_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0507_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【PromotionTickets = 5】 的當地語系化字串。
        /// </summary>
        public static string PR0507_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0507_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0507_URL {
            get {
                return ResourceManager.GetString("PR0507_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 一般性檢查 的當地語系化字串。
        /// </summary>
        public static string PR0508_03_07 {
            get {
                return ResourceManager.GetString("PR0508_03_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 3 】錯誤。當【型態 != ATC -、ATC +】，【Effection = 3 】 的當地語系化字串。
        /// </summary>
        public static string PR0508_03_08 {
            get {
                return ResourceManager.GetString("PR0508_03_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 3 】錯誤。當【型態 != ATC -、ATC +】，【Effection = 3 】 的當地語系化字串。
        /// </summary>
        public static string PR0508_03_08_A {
            get {
                return ResourceManager.GetString("PR0508_03_08_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為ATC + 時，不允許上述兩種促銷方式 的當地語系化字串。
        /// </summary>
        public static string PR0508_03_09 {
            get {
                return ResourceManager.GetString("PR0508_03_09", resourceCulture);
            }
        }
        
        public static string PR0508_03_10 {
            get {
                return ResourceManager.GetString("PR0508_03_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 112.滿額回饋金，當性質為ATC + 時，不允許上述兩種促銷方式 的當地語系化字串。
        /// </summary>
        public static string PR0508_03_10_A {
            get {
                return ResourceManager.GetString("PR0508_03_10_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 3 】 的當地語系化字串。
        /// </summary>
        public static string PR0508_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0508_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【PromotionTickets = 5】 的當地語系化字串。
        /// </summary>
        public static string PR0508_PromotionDesc_03 {
            get {
                return ResourceManager.GetString("PR0508_PromotionDesc_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0508_URL {
            get {
                return ResourceManager.GetString("PR0508_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0509_01_04_01 {
            get {
                return ResourceManager.GetString("PR0509_01_04_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0509_01_04_01_A {
            get {
                return ResourceManager.GetString("PR0509_01_04_01_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 115.東方卡消費滿額回現，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0509_01_06_01 {
            get {
                return ResourceManager.GetString("PR0509_01_06_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 115.東方卡消費滿額回現，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0509_01_06_01_A {
            get {
                return ResourceManager.GetString("PR0509_01_06_01_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 當型態為ATCone、了ATC + 時設定CR紅利條件為不使用 的當地語系化字串。
        /// </summary>
        public static string PR0509_02_02_01 {
            get {
                return ResourceManager.GetString("PR0509_02_02_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 當型態為ATCone、了ATC + 時設定CR紅利條件為不使用 的當地語系化字串。
        /// </summary>
        public static string PR0509_02_02_01_A {
            get {
                return ResourceManager.GetString("PR0509_02_02_01_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 允許勾選 【Flag = 1】 的當地語系化字串。
        /// </summary>
        public static string PR0509_PromotionDesc_01 {
            get {
                return ResourceManager.GetString("PR0509_PromotionDesc_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 不允許勾選 【Flag = 0】 的當地語系化字串。
        /// </summary>
        public static string PR0509_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0509_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0509_URL {
            get {
                return ResourceManager.GetString("PR0509_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0510_03_02_01 {
            get {
                return ResourceManager.GetString("PR0510_03_02_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 103.單品折扣，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0510_03_02_01_A {
            get {
                return ResourceManager.GetString("PR0510_03_02_01_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、3 】 的當地語系化字串。
        /// </summary>
        public static string PR0510_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0510_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 但明細設定中【Plus = '0' or Plus條件勾選Others】時，系統維持原有判斷，促銷代號設定才可使用購滿件數 的當地語系化字串。
        /// </summary>
        public static string PR0510_PromotionDesc_02_t {
            get {
                return ResourceManager.GetString("PR0510_PromotionDesc_02_t", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 當型態為ATC+時促銷代號使用購滿件數允許勾選【使用購滿件數，購滿件數直為0時等於未勾選】 的當地語系化字串。
        /// </summary>
        public static string PR0510_PromotionDesc_02_t1 {
            get {
                return ResourceManager.GetString("PR0510_PromotionDesc_02_t1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 當型態為ATC+時只能促銷代號使用購滿件數 的當地語系化字串。
        /// </summary>
        public static string PR0510_PromotionDesc_02_t2 {
            get {
                return ResourceManager.GetString("PR0510_PromotionDesc_02_t2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0510_URL {
            get {
                return ResourceManager.GetString("PR0510_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻115.東方卡消費滿額贈送，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0511_03_08 {
            get {
                return ResourceManager.GetString("PR0511_03_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻115.東方卡消費滿額贈送，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0511_03_08_A {
            get {
                return ResourceManager.GetString("PR0511_03_08_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻115.東方卡消費滿額贈送，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0511_03_10 {
            get {
                return ResourceManager.GetString("PR0511_03_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 찻115.東方卡消費滿額贈送，當型態為ATCone, Retail的時候只能在此選【Retail】 的當地語系化字串。
        /// </summary>
        public static string PR0511_03_10_A {
            get {
                return ResourceManager.GetString("PR0511_03_10_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【Effection = 2、3 】 的當地語系化字串。
        /// </summary>
        public static string PR0511_PromotionDesc_02 {
            get {
                return ResourceManager.GetString("PR0511_PromotionDesc_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【PromotionTickets = 5】 的當地語系化字串。
        /// </summary>
        public static string PR0511_PromotionDesc_03 {
            get {
                return ResourceManager.GetString("PR0511_PromotionDesc_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢網址的當地語系化字串。
        /// </summary>
        public static string PR0511_URL {
            get {
                return ResourceManager.GetString("PR0511_URL", resourceCulture);
            }
        }
    }
}
