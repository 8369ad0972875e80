namespace Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AAFI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AAFI() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.AAFI", typeof(AAFI).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型的资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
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
        ///   查找类似 嗯，确定全部删除? 的本地化字符串。
        /// </summary>
        public static string AA352010 {
            get {
                return ResourceManager.GetString("AA352010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目对应 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_AccountAssociationTitle {
            get {
                return ResourceManager.GetString("AAFI_Account_AccountAssociationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 辅助核算属性设置 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_AccountAuxPropertySetTitle {
            get {
                return ResourceManager.GetString("AAFI_Account_AccountAuxPropertySetTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 注意：您只能对{0}年的科目做修改，您将修改{1}年的科目！！！ 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_AccountPreYearWaring {
            get {
                return ResourceManager.GetString("AAFI_Account_AccountPreYearWaring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 自动生成科目 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_AutoCreateAccountByPreYear {
            get {
                return ResourceManager.GetString("AAFI_Account_AutoCreateAccountByPreYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 辅助账属性修改成功。 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_AuxAccUpdated {
            get {
                return ResourceManager.GetString("AAFI_Account_AuxAccUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该科目的辅助余额信息为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_AuxNull {
            get {
                return ResourceManager.GetString("AAFI_Account_AuxNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 辅助核算属性关系表.辅助核算属性设置不允许为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_AuxPropertySetCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_AuxPropertySetCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目与上月平衡差额结转科目編码重复, 不能建立关系。 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_BalanceOfDifCanNotEstablishRelationship {
            get {
                return ResourceManager.GetString("AAFI_Account_BalanceOfDifCanNotEstablishRelationship", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 银行现金流 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_BankCash {
            get {
                return ResourceManager.GetString("AAFI_Account_BankCash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批量复制科目 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_BatchCopyTitle {
            get {
                return ResourceManager.GetString("AAFI_Account_BatchCopyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 允制单 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanMakeDoc {
            get {
                return ResourceManager.GetString("AAFI_Account_CanMakeDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 辅助账属性不能为自动生成 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeAutoGeneration {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeAutoGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目允制单属性不能与对应的多选控制类型相同 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeCanMakeDoc {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeCanMakeDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标最末级节点不能复制 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeCopys {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeCopys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 启用单位下级科目，不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeRemoveByUse {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeRemoveByUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]在科目单位启用单位下级科目，不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeRemoveByUse_0001 {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeRemoveByUse_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]本年已经使用, 不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeRemoveByUse_0002 {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeRemoveByUse_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]向后期间已有余额信息, 不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeRemoveByUse_0003 {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeRemoveByUse_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]引用了当前辅助属性, 不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeRemoveByUse_0004 {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeRemoveByUse_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]存在科目对应关系, 不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotBeRemoveByUse_0005 {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotBeRemoveByUse_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 源科目末级节点与目标最末级节点层次不同不能复制 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotCopyByDepthIsDifferent {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotCopyByDepthIsDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目无下级科目，不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotRemoveNoEndNode {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotRemoveNoEndNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]已设停用,不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotRemoveStopped {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotRemoveStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]上级科目不存在, 不允许保存 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotSaveByNotExistsParent {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotSaveByNotExistsParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]已汇总打印明细，该设置无效 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotSetGatherPrinting {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotSetGatherPrinting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置停用,该科目已被引用,请先进行对照设置 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotSetStop {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotSetStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]已存在期初数据, 不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotUpdateByExistsPeriod {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotUpdateByExistsPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该科目已月结，不可修改科目！ 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotUpdateByMonthEnd {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotUpdateByMonthEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目已被引用,不能更改 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotUpdateByQuote {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotUpdateByQuote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目已做期末结转不可修改 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotUpdateByWriteOffHistory {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotUpdateByWriteOffHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目已被引用,不能修改科目编码 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CanNotUpdateCodeByQuote {
            get {
                return ResourceManager.GetString("AAFI_Account_CanNotUpdateCodeByQuote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CodeCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_CodeCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CodeCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_Account_CodeCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目编码不能修改 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CodeCanNotBeUpdate {
            get {
                return ResourceManager.GetString("AAFI_Account_CodeCanNotBeUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目的编码不符合编码规则 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CodeIsNotAgreeRule {
            get {
                return ResourceManager.GetString("AAFI_Account_CodeIsNotAgreeRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码只能为数字或者字母 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CodeMustBeNumberOrLetter {
            get {
                return ResourceManager.GetString("AAFI_Account_CodeMustBeNumberOrLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目结转期间余额信息有辅助账信息 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ContinuingByPriodHaveAux {
            get {
                return ResourceManager.GetString("AAFI_Account_ContinuingByPriodHaveAux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 【科目单位次年期初数据】【{0}】科目有辅助数据并且辅助数据与余额数据不一致,但是允许科目数据结转 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ContinuingByPriodHaveAuxError {
            get {
                return ResourceManager.GetString("AAFI_Account_ContinuingByPriodHaveAuxError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目结转期间余额信息有数量信息 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ContinuingByPriodHaveQuantity {
            get {
                return ResourceManager.GetString("AAFI_Account_ContinuingByPriodHaveQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目在授权范围以外不允许更改为转出科目的借贷方向 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ContinuingInChangeDcdirection {
            get {
                return ResourceManager.GetString("AAFI_Account_ContinuingInChangeDcdirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目在授权范围以外不允许修改 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ContinuingInTheAllocation {
            get {
                return ResourceManager.GetString("AAFI_Account_ContinuingInTheAllocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目不属于审计期间不允许修改 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ContinuingInThePriod {
            get {
                return ResourceManager.GetString("AAFI_Account_ContinuingInThePriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 受控系统不能为{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Control {
            get {
                return ResourceManager.GetString("AAFI_Account_Control", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目最大层次为{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ControlDepth {
            get {
                return ResourceManager.GetString("AAFI_Account_ControlDepth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目最大层次为{0}，下级科目存在，不能更新 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ControlDepthNoDelete {
            get {
                return ResourceManager.GetString("AAFI_Account_ControlDepthNoDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 往来业务核算 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ControlledBussiness {
            get {
                return ResourceManager.GetString("AAFI_Account_ControlledBussiness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 现金流量相关项目 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ControlledCash {
            get {
                return ResourceManager.GetString("AAFI_Account_ControlledCash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 往来业务核算控制下必须选择数量核算或现金流量相关项目 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ControlledMustSelectOne {
            get {
                return ResourceManager.GetString("AAFI_Account_ControlledMustSelectOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 受控系统 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_controltype {
            get {
                return ResourceManager.GetString("AAFI_Account_controltype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择目标节点复制成功 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_CopysSuccess {
            get {
                return ResourceManager.GetString("AAFI_Account_CopysSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计量单位 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Count {
            get {
                return ResourceManager.GetString("AAFI_Account_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 贷方 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Credit {
            get {
                return ResourceManager.GetString("AAFI_Account_Credit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目借贷方向不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_DCDirectionCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_DCDirectionCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目的模板和单位差异科目模板不同 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_DCDirectionIsDifferent {
            get {
                return ResourceManager.GetString("AAFI_Account_DCDirectionIsDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 借方 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Debit {
            get {
                return ResourceManager.GetString("AAFI_Account_Debit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 层次 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Depth {
            get {
                return ResourceManager.GetString("AAFI_Account_Depth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转出科目的借贷方向不能被更改 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_DirectionCanNotBeChange {
            get {
                return ResourceManager.GetString("AAFI_Account_DirectionCanNotBeChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目借贷方向不能修改 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_DirectionCanNotBeUpdate {
            get {
                return ResourceManager.GetString("AAFI_Account_DirectionCanNotBeUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目的借贷方向在上下期间不相同 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_DirectionIsDifferentByPreAndCurrent {
            get {
                return ResourceManager.GetString("AAFI_Account_DirectionIsDifferentByPreAndCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改末级标志： 只有末级科目才可以对照 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_EndNodeCanMakeAssociation {
            get {
                return ResourceManager.GetString("AAFI_Account_EndNodeCanMakeAssociation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目存在已发行的科目,不可删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ExistsIssueAccount {
            get {
                return ResourceManager.GetString("AAFI_Account_ExistsIssueAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 支出 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Expenses {
            get {
                return ResourceManager.GetString("AAFI_Account_Expenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目模板不同 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_FirstCodeDoNotMath {
            get {
                return ResourceManager.GetString("AAFI_Account_FirstCodeDoNotMath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 汇总打印科目不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_GatherPrintingAccountCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_GatherPrintingAccountCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]汇总打印科目不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_GatherPrintingAccountNull {
            get {
                return ResourceManager.GetString("AAFI_Account_GatherPrintingAccountNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收入 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Income {
            get {
                return ResourceManager.GetString("AAFI_Account_Income", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目建立辅助往来后，不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IsEndNodeErrorByPreAndCurrent {
            get {
                return ResourceManager.GetString("AAFI_Account_IsEndNodeErrorByPreAndCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 汇总打印科目不但存在且不满足汇总打印规则 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IsGatherCodeMustSelfOrParent {
            get {
                return ResourceManager.GetString("AAFI_Account_IsGatherCodeMustSelfOrParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 泰币币种不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IsNotExchangeCurrencyIsNull {
            get {
                return ResourceManager.GetString("AAFI_Account_IsNotExchangeCurrencyIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 泰计量单位不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IsNotQuantityUnitIsNull {
            get {
                return ResourceManager.GetString("AAFI_Account_IsNotQuantityUnitIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 辅助账类型实物量不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IsQuantityAndIsAuxAccInventoryIsNull {
            get {
                return ResourceManager.GetString("AAFI_Account_IsQuantityAndIsAuxAccInventoryIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 启用数量核算中[{0}]计量单位不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IsQuantityUnitCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_IsQuantityUnitCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目已发行,不可删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IssueAccountNoDelete {
            get {
                return ResourceManager.GetString("AAFI_Account_IssueAccountNoDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目[{0}]无下级科目,不可删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IssueAccountNoDelete2 {
            get {
                return ResourceManager.GetString("AAFI_Account_IssueAccountNoDelete2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]号科目重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IssueAcountCodeCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_Account_IssueAcountCodeCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IssueAcountNameCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_Account_IssueAcountNameCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 发行类型 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_IssueType {
            get {
                return ResourceManager.GetString("AAFI_Account_IssueType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]不能修改科目模板不同 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_issuetypediff {
            get {
                return ResourceManager.GetString("AAFI_Account_issuetypediff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 管理机构不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_MarketingOrganCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_MarketingOrganCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_NameCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_NameCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_NameCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_Account_NameCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上级科目 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_Parent {
            get {
                return ResourceManager.GetString("AAFI_Account_Parent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]是末级科目,不能被汇总打印 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ParentCanGatherPrinting {
            get {
                return ResourceManager.GetString("AAFI_Account_ParentCanGatherPrinting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]是父科目,不能设置停用 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ParentCanNotBeStop {
            get {
                return ResourceManager.GetString("AAFI_Account_ParentCanNotBeStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上级节点与模板不同,不允许保存 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_parentcodediff {
            get {
                return ResourceManager.GetString("AAFI_Account_parentcodediff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目必须录入辅助核算属性 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_PeriodEndAuxIsNull {
            get {
                return ResourceManager.GetString("AAFI_Account_PeriodEndAuxIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目建立辅助往来后，不能删除。 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_PerodEnd {
            get {
                return ResourceManager.GetString("AAFI_Account_PerodEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上部科目编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_PreAccountCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_PreAccountCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}年没有科目信息 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_PreYearIsNoAccoutnMessage {
            get {
                return ResourceManager.GetString("AAFI_Account_PreYearIsNoAccoutnMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 根科目不能为{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_rootcode {
            get {
                return ResourceManager.GetString("AAFI_Account_rootcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目必须录入余额方向 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_SetTypeBeDirection {
            get {
                return ResourceManager.GetString("AAFI_Account_SetTypeBeDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目[{0}]属于非源科目不能复制 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_SourceIsNoCopy {
            get {
                return ResourceManager.GetString("AAFI_Account_SourceIsNoCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标最末级节点必须末级科目 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_TargetCanBeEndNode {
            get {
                return ResourceManager.GetString("AAFI_Account_TargetCanBeEndNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 年度会计科目 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_TreeRootName {
            get {
                return ResourceManager.GetString("AAFI_Account_TreeRootName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目类型不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_TypeCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_Account_TypeCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置末级标志,有违层级限制对应关系 的本地化字符串。
        /// </summary>
        public static string AAFI_Account_ViolationOfTheRules {
            get {
                return ResourceManager.GetString("AAFI_Account_ViolationOfTheRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_AssetPropCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_AssetPropCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产卡片样式不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_CardStyleCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_CardStyleCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 卡片样式必须和父节点一致 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_CardStyleMustBeSameWithParent {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_CardStyleMustBeSameWithParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 子节点不能作为父节点 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_ChildCanNotBeParent {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_ChildCanNotBeParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_CodeCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_CodeCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别编码重复 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_CodeCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_CodeCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别编码错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_CodeHalfSemi {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_CodeHalfSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别编码太长 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_CodeLength {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_CodeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别编码错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_CodeWholeSemi {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_CodeWholeSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 默认进项税率输入错误 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_DefaultInputTaxRateNotValidate {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_DefaultInputTaxRateNotValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 默认折旧月数输入错误 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_DefaultMonthsNotValidate {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_DefaultMonthsNotValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 默认残值率输入错误 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_DefaultNRVRateNotValidate {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_DefaultNRVRateNotValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 默认折旧年数输入错误 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_DefaultYearsNotValidate {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_DefaultYearsNotValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别级次太深 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_Depth {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_Depth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别存在下级类别不允许删除 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_HasChildNotDelete {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_HasChildNotDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 图标不能为空。 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_IconCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_IconCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已有固定资产卡片使用，不允许修改卡片样式。 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_IsUsed {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_IsUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已有固定资产卡片使用，不允许删除。 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_IsUsedNotDelete {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_IsUsedNotDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别名称太长 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_Name {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_NameCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_NameCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_NameCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_NameCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别名称长度不能超过20 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_NameLength {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_NameLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产类别（编码：{0}，名称：{1}）已被修改或删除 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetClass_RecordIsDelOrIsModify {
            get {
                return ResourceManager.GetString("AAFI_AssetClass_RecordIsDelOrIsModify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_CodeCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_CodeCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_CodeCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_CodeCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质编码错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_CodeHalfSemi {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_CodeHalfSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质编码太长 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_CodeLength {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_CodeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质编码错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_CodeWholeSemi {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_CodeWholeSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_NameCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_NameCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质名称【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_NameCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_NameCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质名称太长 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_NameLength {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_NameLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产性质计提方式不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_ProvisionWayCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_ProvisionWayCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已被固定资产卡片引用不允许删除。 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_UsedByCard_CanNotDel {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_UsedByCard_CanNotDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已被固定资产卡片引用不允许修改资产类别。 的本地化字符串。
        /// </summary>
        public static string AAFI_AssetProp_UsedByCard_CanNotUpdate {
            get {
                return ResourceManager.GetString("AAFI_AssetProp_UsedByCard_CanNotUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 出纳日记账 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00001 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 现金流量表 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00002 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 额度核算 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00003 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目余额表 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00004 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 损益表（按月） 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00005 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 核销 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00006 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 辅助明细账 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00007 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 损益表（按季） 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00008 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 损益表（按年） 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00009 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 资金状况表 的本地化字符串。
        /// </summary>
        public static string AAFI_BizUsage_00010 {
            get {
                return ResourceManager.GetString("AAFI_BizUsage_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，科目用途第{1}行业务科目不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_BusinessSubjects_00001 {
            get {
                return ResourceManager.GetString("AAFI_BusinessSubjects_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请注意，选择的发行科目不可取消发行！ 的本地化字符串。
        /// </summary>
        public static string AAFI_CancelIssueAccountError {
            get {
                return ResourceManager.GetString("AAFI_CancelIssueAccountError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择要取消发行的科目 的本地化字符串。
        /// </summary>
        public static string AAFI_CancelIssueAccountNonAccount {
            get {
                return ResourceManager.GetString("AAFI_CancelIssueAccountNonAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_Account {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_Account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]受控系统为外部核算时，不能选择对发生额无影响 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_AccountDetailsMustEndnodeDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_AccountDetailsMustEndnodeDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]该科目不在当前执行年，请给该科目加上执行年标记 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_AccountNotInYear {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_AccountNotInYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 以下现金流量项目已被引用,不可删除：\n {0} 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CanNotDeleteDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CanNotDeleteDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]已被引用，不能修改为其他类型 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CanNotUpdatecashFlowItemClassDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CanNotUpdatecashFlowItemClassDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]项目已被引用,不可修改方向 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CanNotUpdateDirectionDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CanNotUpdateDirectionDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]已被引用,不可更改 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CanNotUpdateNameDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CanNotUpdateNameDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 现金流量分类不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_ClassNull {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_ClassNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码应为半角字符，不可含有半角冒号、半角分号、半角小括号 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码只含有数值 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CodeNull {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CodeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码重复:{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_CodeUnique {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_CodeUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}收入{1}支出 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_Direction {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_Direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 方向不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_DirectionNull {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_DirectionNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 现金流量记录不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_IsExists {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_IsExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_NameNull {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_NameNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称在编码【{1}】中重复 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_NameUnique {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_NameUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 现金流量项目不是末级不能设置对无影响 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_NotEndNode {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_NotEndNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 期末调汇方案 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_Ref_Doc {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_Ref_Doc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 期初调整方案 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_Ref_PeriodBegin {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_Ref_PeriodBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 以下现金流量已被引用,不可删除:\n {0} 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_RefDelete {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_RefDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，现金流量项目第{1}行和第{2}行编码已重复 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItem_Tip1 {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItem_Tip1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 以下现金流量项目分类已被引用,不可删除： \n{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_CanNotDeleteDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_CanNotDeleteDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]已被引用，不可更改 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_CanNotUpdateNameDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_CanNotUpdateNameDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 所属项目{0}已被引用，不可更改父节点 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_CanNotUpdateParentDoesNotAffectProject {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_CanNotUpdateParentDoesNotAffectProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码应为半角字符，不可含有半角冒号、半角分号、半角小括号 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码只能为数字 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_CodeNull {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_CodeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码重复:{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_CodeUnique {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_CodeUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 现金流量项目分类 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_HasContentCanNotDelete {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_HasContentCanNotDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_NameNull {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_NameNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称与所属项目重复：{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_NameUnique {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_NameUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上级节点不能调整到其下级节点 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_ParentCanNotBeChild {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_ParentCanNotBeChild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能将上级节点调整到自身节点下 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_ParentCanNotBeSelf {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_ParentCanNotBeSelf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]仍有项目，不可删除 的本地化字符串。
        /// </summary>
        public static string AAFI_CashFlowItemClass_ParentHasContent {
            get {
                return ResourceManager.GetString("AAFI_CashFlowItemClass_ParentHasContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 核对往来 的本地化字符串。
        /// </summary>
        public static string AAFI_checkaccount {
            get {
                return ResourceManager.GetString("AAFI_checkaccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统的末级标志为【是】的科目级别最大层次是：{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_Class_Depth {
            get {
                return ResourceManager.GetString("AAFI_Class_Depth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 管理机构不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Class_MarketingOrgan {
            get {
                return ResourceManager.GetString("AAFI_Class_MarketingOrgan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不允许增加第一级节点 的本地化字符串。
        /// </summary>
        public static string AAFI_Common_NotAddFristLevelNode {
            get {
                return ResourceManager.GetString("AAFI_Common_NotAddFristLevelNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分类不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_ClassNull {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_ClassNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码在上级节点重复 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_CodeNonUnique {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_CodeNonUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码应为半角字符，不可含有半角冒号、半角分号、半角小括号 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码应为只使用冒号分级 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码不可修改 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_CodeNotNull {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_CodeNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_CodeNull {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_CodeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码重复:{0} 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_CodeUnique {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_CodeUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]节点仍然存在下级，不可改为末级，请修改 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_HasContent {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_HasContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称不可修改 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_NameNotNull {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_NameNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_NameNull {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_NameNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上级节点与同级节点的名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_NameUnique {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_NameUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择最末级节点 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_NotEndNode {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_NotEndNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上级节点不能调整到其下级节点 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_ParentCanNotBeChild {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_ParentCanNotBeChild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能将上级节点调整到自身节点下 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_ParentCanNotBeSelf {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_ParentCanNotBeSelf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]节点有下级，不可删除，请先删除下级 的本地化字符串。
        /// </summary>
        public static string AAFI_CommonSummary_ParentHasContent {
            get {
                return ResourceManager.GetString("AAFI_CommonSummary_ParentHasContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 费用项目已被引用,不可删除 的本地化字符串。
        /// </summary>
        public static string AAFI_CostItem_RefCanNotDelete {
            get {
                return ResourceManager.GetString("AAFI_CostItem_RefCanNotDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_CodeCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_CodeCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_CodeCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_CodeCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法编码错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_CodeHalfSemi {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_CodeHalfSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法编码太长 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_CodeLength {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_CodeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法编码错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_CodeWholeSemi {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_CodeWholeSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_NameCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_NameCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法名称【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_NameCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_NameCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 固定资产折旧方法名称太长 的本地化字符串。
        /// </summary>
        public static string AAFI_DeprMethod_NameLength {
            get {
                return ResourceManager.GetString("AAFI_DeprMethod_NameLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]科目引用，期间范围内的凭证中存在这些科目记录 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_AccountNotInYear {
            get {
                return ResourceManager.GetString("AAFI_DocType_AccountNotInYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_AccountNull {
            get {
                return ResourceManager.GetString("AAFI_DocType_AccountNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 凭证字名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_DocTypeNameNull {
            get {
                return ResourceManager.GetString("AAFI_DocType_DocTypeNameNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 凭证字名称【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_DocTypeNameUnique {
            get {
                return ResourceManager.GetString("AAFI_DocType_DocTypeNameUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 凭证字不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_DocWordNull {
            get {
                return ResourceManager.GetString("AAFI_DocType_DocWordNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 凭证字【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_DocWordUnique {
            get {
                return ResourceManager.GetString("AAFI_DocType_DocWordUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 限制类型不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_LimitTypeNull {
            get {
                return ResourceManager.GetString("AAFI_DocType_LimitTypeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 期间范围内的凭证中存在指定的凭证字记录 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_Ref_Doc {
            get {
                return ResourceManager.GetString("AAFI_DocType_Ref_Doc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 串号登记簿 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_Ref_ReferenceDoc {
            get {
                return ResourceManager.GetString("AAFI_DocType_Ref_ReferenceDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 凭证转换方案 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_Ref_UserDefinedTransform {
            get {
                return ResourceManager.GetString("AAFI_DocType_Ref_UserDefinedTransform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]凭证字被凭证转换方案设置引用, 不能删除 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_RefDelete {
            get {
                return ResourceManager.GetString("AAFI_DocType_RefDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [{0}]凭证字被凭证转换方案设置引用, 不能修改名称 的本地化字符串。
        /// </summary>
        public static string AAFI_DocType_RefModify {
            get {
                return ResourceManager.GetString("AAFI_DocType_RefModify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据使用状态编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DocumentsUsage_CodeNull {
            get {
                return ResourceManager.GetString("AAFI_DocumentsUsage_CodeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_DocumentsUsage_CodeRepeat {
            get {
                return ResourceManager.GetString("AAFI_DocumentsUsage_CodeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据使用状态名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_DocumentsUsage_NameNull {
            get {
                return ResourceManager.GetString("AAFI_DocumentsUsage_NameNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码应为半角字符，不可含有半角冒号、半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_DocumentsUsage_NoSemicolonA {
            get {
                return ResourceManager.GetString("AAFI_DocumentsUsage_NoSemicolonA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码应为只使用冒号分级 的本地化字符串。
        /// </summary>
        public static string AAFI_DocumentsUsage_NoSemicolonB {
            get {
                return ResourceManager.GetString("AAFI_DocumentsUsage_NoSemicolonB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00001 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00002 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00003 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00004 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00005 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目名称【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00006 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目名称【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00007 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目名称【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00008 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的上级节点【{2}】不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00009 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的上级节点【{2}】类型不是分类 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00010 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的上级节点【{2}】与节点本身的类型重复 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00011 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的上级节点【{2}】与节点本身的名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00012 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】因重复编码被跳过设置  的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00013 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】已被卡片引用不允许修改编码或删除 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00014 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的费用项目名称不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00015 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的上级节点编码【{2}】不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00016 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的类型不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00017 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00018 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的类型应为【分类】或【项目】 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00019 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的停用标记应为【正常】或【停用】 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00020 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的父级停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00021 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的父级标记应为【是】或【否】 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00022 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的排序号不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00023 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的类别编码不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00024 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的派生方式不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00025 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的派生方式应为【部门】或【个人】 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00026 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】修改已发生，导入操作已被忽略 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00027 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】修改已发生，导入操作已被忽略,请人工核对处理 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00028 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】重复，导入的上级节点类型不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00029 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的父级上级节点类型应为【分类】或【项目】 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00030 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的类型应为【外部核算】或【一般】 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00031 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，费用项目编码【{1}】的停用标记应为【正常】或【停用】 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_00032 {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_00032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 费用项目级次太深 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_Depth {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_Depth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 派生方式不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_DispatchMode {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_DispatchMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只需要导入 编码、名称、父级节点、类型、停用标记、类别、派生方式 七个字段即可 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_ImportTip {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_ImportTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 父级节点类型是项目,本级节点不可引用 的本地化字符串。
        /// </summary>
        public static string AAFI_ExpenseItem_ParentType {
            get {
                return ResourceManager.GetString("AAFI_ExpenseItem_ParentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00001 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00002 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00003 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00004 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00005 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的上级节点【{2}】不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00006 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的上级节点【{2}】类型不是分类 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00007 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的上级节点【{2}】与节点本身的类型重复 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00008 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的上级节点【{2}】与节点本身的名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00009 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】因重复编码被跳过设置  的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00010 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】已被卡片引用不允许修改编码或删除 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00011 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复，导入的名称不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00012 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复，导入的上级节点编码【{2}】不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00013 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复，导入的类型不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00014 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复，导入的停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00015 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的类型应为【分类】或【项目】 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00016 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的停用标记应为【正常】或【停用】 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00017 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复，导入的父级停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00018 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的父级标记应为【是】或【否】 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00019 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复，导入的排序号不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00020 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】重复，导入的类别编码不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00021 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款原因编码【{1}】的类别应为【收款】或【付款】 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_00022 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_00022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收付款原因级次太深 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_01001 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_01001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类别不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_01002 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_01002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只需要导入 编码、名称、父级节点、类型、停用标记、是否父节点、类别 七个字段即可 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_01003 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_01003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已使用的收付款原因不能设置为父节点 的本地化字符串。
        /// </summary>
        public static string AAFI_HandleReason_01004 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_01004", resourceCulture);
            }
        }
        
        public static string AAFI_HandleReason_02001 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_02001", resourceCulture);
            }
        }
        
        public static string AAFI_HandleReason_02002 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_02002", resourceCulture);
            }
        }
        
        public static string AAFI_HandleReason_02003 {
            get {
                return ResourceManager.GetString("AAFI_HandleReason_02003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00001 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00002 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00003 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00004 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00005 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的上级节点【{2}】不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00006 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的上级节点【{2}】类型不是分类 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00007 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的上级节点【{2}】与节点本身的类型重复 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00008 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的上级节点【{2}】与节点本身的名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00009 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】因重复编码被跳过设置 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00010 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】已被卡片引用不允许修改编码或删除 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00011 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复，导入的名称不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00012 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复，导入的上级节点编码【{2}】不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00013 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复，导入的类型不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00014 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复，导入的停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00015 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的类型应为【分类】或【项目】 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00016 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的停用标记应为【正常】或【停用】 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00017 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复，导入的父级停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00018 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的父级标记应为【是】或【否】 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00019 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复，导入的排序号不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00020 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】重复，导入的类别编码不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00021 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收付款方式编码【{1}】的类别应为【收款】或【付款】 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_00022 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_00022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 付款原因级次太深 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_01001 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_01001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类别不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_01002 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_01002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只需要导入 编码、名称、父级节点、类型、停用标记、是否父节点、类别 七个字段即可 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_01003 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_01003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已使用的付款原因不能设置为父节点 的本地化字符串。
        /// </summary>
        public static string AAFI_IncDecWay_01004 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_01004", resourceCulture);
            }
        }
        
        public static string AAFI_IncDecWay_02001 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_02001", resourceCulture);
            }
        }
        
        public static string AAFI_IncDecWay_02002 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_02002", resourceCulture);
            }
        }
        
        public static string AAFI_IncDecWay_02003 {
            get {
                return ResourceManager.GetString("AAFI_IncDecWay_02003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00001 {
            get {
                return ResourceManager.GetString("AAFI_Income_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00002 {
            get {
                return ResourceManager.GetString("AAFI_Income_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00003 {
            get {
                return ResourceManager.GetString("AAFI_Income_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00004 {
            get {
                return ResourceManager.GetString("AAFI_Income_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00005 {
            get {
                return ResourceManager.GetString("AAFI_Income_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目名称【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00006 {
            get {
                return ResourceManager.GetString("AAFI_Income_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目名称【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00007 {
            get {
                return ResourceManager.GetString("AAFI_Income_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目名称【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00008 {
            get {
                return ResourceManager.GetString("AAFI_Income_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】的上级节点【{2}】不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00009 {
            get {
                return ResourceManager.GetString("AAFI_Income_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】的上级节点【{2}】类型不是分类或者项目 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00010 {
            get {
                return ResourceManager.GetString("AAFI_Income_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】的上级节点【{2}】与节点本身的类型重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00011 {
            get {
                return ResourceManager.GetString("AAFI_Income_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】的上级节点【{2}】与节点本身的名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00012 {
            get {
                return ResourceManager.GetString("AAFI_Income_00012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】因重复编码被跳过设置  的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00013 {
            get {
                return ResourceManager.GetString("AAFI_Income_00013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】已被卡片引用不允许修改编码或删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00014 {
            get {
                return ResourceManager.GetString("AAFI_Income_00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】重复，导入的上级节点编码【{2}】不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00015 {
            get {
                return ResourceManager.GetString("AAFI_Income_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】重复，导入的名称不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00016 {
            get {
                return ResourceManager.GetString("AAFI_Income_00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】重复，导入的类型不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00017 {
            get {
                return ResourceManager.GetString("AAFI_Income_00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】重复，导入的停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00018 {
            get {
                return ResourceManager.GetString("AAFI_Income_00018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】的类型应为【分类】或【项目】 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00019 {
            get {
                return ResourceManager.GetString("AAFI_Income_00019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，收入项目编码【{1}】的停用标记应为【正常】或【停用】 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_00020 {
            get {
                return ResourceManager.GetString("AAFI_Income_00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收入项目级次太深 的本地化字符串。
        /// </summary>
        public static string AAFI_Income_Depth {
            get {
                return ResourceManager.GetString("AAFI_Income_Depth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请注意，选择的科目已发行不可再次发行！ 的本地化字符串。
        /// </summary>
        public static string AAFI_IssueAccountError {
            get {
                return ResourceManager.GetString("AAFI_IssueAccountError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请注意，选择的科目已被下级单位引用，不允许再次发行！ 的本地化字符串。
        /// </summary>
        public static string AAFI_IssueAccountError2 {
            get {
                return ResourceManager.GetString("AAFI_IssueAccountError2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目【{0}】已经发行过 的本地化字符串。
        /// </summary>
        public static string AAFI_IssueAccountIssuedAccount {
            get {
                return ResourceManager.GetString("AAFI_IssueAccountIssuedAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择要发行的科目 的本地化字符串。
        /// </summary>
        public static string AAFI_IssueAccountNonAccount {
            get {
                return ResourceManager.GetString("AAFI_IssueAccountNonAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择要发行的机构 的本地化字符串。
        /// </summary>
        public static string AAFI_IssueAccountNonOrg {
            get {
                return ResourceManager.GetString("AAFI_IssueAccountNonOrg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请注意，选择的年度已封存，不能发行 的本地化字符串。
        /// </summary>
        public static string AAFI_IssueAccountYearClose {
            get {
                return ResourceManager.GetString("AAFI_IssueAccountYearClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00001 {
            get {
                return ResourceManager.GetString("AAFI_Position_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00002 {
            get {
                return ResourceManager.GetString("AAFI_Position_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00003 {
            get {
                return ResourceManager.GetString("AAFI_Position_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00004 {
            get {
                return ResourceManager.GetString("AAFI_Position_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00005 {
            get {
                return ResourceManager.GetString("AAFI_Position_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】的上级节点【{2}】不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00006 {
            get {
                return ResourceManager.GetString("AAFI_Position_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】的上级节点【{2}】类型不是分类 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00007 {
            get {
                return ResourceManager.GetString("AAFI_Position_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】的上级节点【{2}】与节点本身的类型重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00008 {
            get {
                return ResourceManager.GetString("AAFI_Position_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】的上级节点【{2}】与节点本身的名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00009 {
            get {
                return ResourceManager.GetString("AAFI_Position_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】因重复编码被跳过设置  的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00010 {
            get {
                return ResourceManager.GetString("AAFI_Position_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】已被卡片引用不允许修改编码或删除 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00011 {
            get {
                return ResourceManager.GetString("AAFI_Position_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】重复，导入的名称不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00012 {
            get {
                return ResourceManager.GetString("AAFI_Position_00012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】重复，导入的上级节点编码【{2}】不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00013 {
            get {
                return ResourceManager.GetString("AAFI_Position_00013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】重复，导入的类型不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00014 {
            get {
                return ResourceManager.GetString("AAFI_Position_00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】重复，导入的停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00015 {
            get {
                return ResourceManager.GetString("AAFI_Position_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】的类型应为【分类】或【项目】 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00016 {
            get {
                return ResourceManager.GetString("AAFI_Position_00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】的停用标记应为【正常】或【停用】 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00017 {
            get {
                return ResourceManager.GetString("AAFI_Position_00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 岗位属性只支持设置为是或否，如果是空则直接设置为否 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00021 {
            get {
                return ResourceManager.GetString("AAFI_Position_00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码{1}重复，上级岗位{2}不同 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00101 {
            get {
                return ResourceManager.GetString("AAFI_Position_00101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码{1}重复，名称{2}不同 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00102 {
            get {
                return ResourceManager.GetString("AAFI_Position_00102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码{1}重复，启用标记{2}不同 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00103 {
            get {
                return ResourceManager.GetString("AAFI_Position_00103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码{1}重复，岗位类型{2}不同 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00104 {
            get {
                return ResourceManager.GetString("AAFI_Position_00104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码{1}修改已发生，导入操作已被忽略 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00201 {
            get {
                return ResourceManager.GetString("AAFI_Position_00201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】修改已发生，导入操作已被忽略,请人工核对处理 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00202 {
            get {
                return ResourceManager.GetString("AAFI_Position_00202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，岗位编码【{1}】重复，导入的岗位属性不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_Position_00203 {
            get {
                return ResourceManager.GetString("AAFI_Position_00203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00001 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00002 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复，导入的工资项目性质不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00007 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的工资项目性质应为【项目】或【计算公式】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00015 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】已被使用不允许修改工资项目性质 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00016 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】修改已发生，导入操作已被忽略 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00017 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复，或工资项目编码【{2}】重复，导入的由工资项目编码不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00020 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的工资项目性质应为【项目】或【计算公式】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00021 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复，导入的工资项目性质不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00027 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的制单标记应为【是】或【否】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00030 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复，导入的制单标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00031 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的金额方向应为【加】或【减】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00032 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复，导入的金额方向不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00033 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复，导入的列类型不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00034 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的列类型应为【派生列】或【计算列】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00035 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】重复，导入的会计科目为空，而库中的工资项目性质不为空 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00036 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的工资项目性质是【项目】但是会计科目编码为空 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00037 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的工资项目性质是【计算公式】但是会计科目编码不为空 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_00038 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_00038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】工资项目性质无效 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10021 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】是否制单字段无效 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10022 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】金额方向字段无效 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10023 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】列类型字段无效 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10024 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的工资项目性质不得为空 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10025 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的工资项目性质应为【项目】或【计算公式】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10026 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】是否制单的值应为【是】或【否】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10027 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的金额方向值应为【加】或【减】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10028 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的列类型应为【派生列】或【计算列】 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10029 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的工资项目性质应为 {工资项目,计算公式} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10030 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的是否制单的值应为 {是,否} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10031 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的金额方向值应为 {加,减} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10032 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的列类型应为 {派生列,计算列} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10033 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的自动重算标志应为{是,否} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10034 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的是否按比例预提标志应为{是,否} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10035 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的所属合计类应为{正常,抵扣,不计税项目} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10036 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的自动根据个性化工资项目标志应为{是,否} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10037 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的个字段位置无效 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10038 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】的会计科目编码过长 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10039 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，工资项目编码【{1}】个性化字段的值应为 {保险,住房公积金} 的本地化字符串。
        /// </summary>
        public static string AAFI_SalaryItem_10040 {
            get {
                return ResourceManager.GetString("AAFI_SalaryItem_10040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 共计：{0}条数据，新增{1}条记录，修改{2}条 的本地化字符串。
        /// </summary>
        public static string AAFI_SubmitTask_0001 {
            get {
                return ResourceManager.GetString("AAFI_SubmitTask_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位:{0}，凭证编码{1}操作失败(审核未通过):{2} 的本地化字符串。
        /// </summary>
        public static string AAFI_SubmitTask_0002 {
            get {
                return ResourceManager.GetString("AAFI_SubmitTask_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位:{0}，凭证编码{1}操作失败(记账发生错误):{2} 的本地化字符串。
        /// </summary>
        public static string AAFI_SubmitTask_0003 {
            get {
                return ResourceManager.GetString("AAFI_SubmitTask_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请注意，提交凭证的同时制单、复核或记账，但是数据库中不存在该操作员或该操作员没有相应的权限 的本地化字符串。
        /// </summary>
        public static string AAFI_SubmitTask_0004 {
            get {
                return ResourceManager.GetString("AAFI_SubmitTask_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，票据类型编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_00001 {
            get {
                return ResourceManager.GetString("AAFI_TicketType_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 面值不能小于0 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_AmountLessThan0 {
            get {
                return ResourceManager.GetString("AAFI_TicketType_AmountLessThan0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 票据面值不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_AmountNull {
            get {
                return ResourceManager.GetString("AAFI_TicketType_AmountNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 现钞币种重复 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_CurrencyFaceValueNonunique {
            get {
                return ResourceManager.GetString("AAFI_TicketType_CurrencyFaceValueNonunique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 币种不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_CurrencyNull {
            get {
                return ResourceManager.GetString("AAFI_TicketType_CurrencyNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 面额不能重复 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_FaceValueNonunique {
            get {
                return ResourceManager.GetString("AAFI_TicketType_FaceValueNonunique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 票据面额不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_FaceValueNull {
            get {
                return ResourceManager.GetString("AAFI_TicketType_FaceValueNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}已被引用,请先清除引用关系再删除 的本地化字符串。
        /// </summary>
        public static string AAFI_TicketType_RefUpdate {
            get {
                return ResourceManager.GetString("AAFI_TicketType_RefUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，待办事项类型编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00001 {
            get {
                return ResourceManager.GetString("AAFI_UA_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，待办事项类型编码【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00002 {
            get {
                return ResourceManager.GetString("AAFI_UA_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 待办事项类型名称已存在 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00003 {
            get {
                return ResourceManager.GetString("AAFI_UA_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 待办事项类型名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00004 {
            get {
                return ResourceManager.GetString("AAFI_UA_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统类型不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00005 {
            get {
                return ResourceManager.GetString("AAFI_UA_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}待办事项模块编码【{1}】为空 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00006 {
            get {
                return ResourceManager.GetString("AAFI_UA_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}待办事项模块编码【{1}】错误 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00007 {
            get {
                return ResourceManager.GetString("AAFI_UA_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请注意\n{0}年的“{1}”模块定义的“{2}”类型已超过15条,包含审核点条数最多可配置条数为{3}条 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_00008 {
            get {
                return ResourceManager.GetString("AAFI_UA_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 询问 的本地化字符串。
        /// </summary>
        public static string AAFI_UA_10001 {
            get {
                return ResourceManager.GetString("AAFI_UA_10001", resourceCulture);
            }
        }
        
        public static string AAFI_UA_10002 {
            get {
                return ResourceManager.GetString("AAFI_UA_10002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态名称为预设状态，不允许删除 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_CanNotDelPreset {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_CanNotDelPreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态名称为预设状态，不允许修改使用状态信息 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_CanNotUpdatePreset {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_CanNotUpdatePreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 叶子节点才能设为父节点 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_ChildCanNotBeParent {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_ChildCanNotBeParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态编码不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_CodeCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_CodeCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态编码重复 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_CodeCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_CodeCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态编码错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_CodeHalfSemi {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_CodeHalfSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态编码太长 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_CodeLength {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_CodeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态编码错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_CodeWholeSemi {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_CodeWholeSemi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 有下级节点，不允许删除 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_HasChildCanNotDel {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_HasChildCanNotDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态名称太长 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_Name {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态名称不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_NameCanNotBeNull {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_NameCanNotBeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态名称重复 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_NameCanNotBeRepeat {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_NameCanNotBeRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用状态名称长度不能超过20 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_NameLength {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_NameLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已有固定资产卡片使用，不允许新增。 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_UsedByCard_CanNotAdd {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_UsedByCard_CanNotAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已有固定资产卡片使用，不允许删除。 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_UsedByCard_CanNotDelete {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_UsedByCard_CanNotDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已有固定资产卡片使用，不允许修改。 的本地化字符串。
        /// </summary>
        public static string AAFI_UseStatus_UsedByCard_CanNotUpdate {
            get {
                return ResourceManager.GetString("AAFI_UseStatus_UsedByCard_CanNotUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】不能为空 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00001 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】已存在或类别编码【{2}】在数据库中已存在 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00002 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】太长 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00003 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】错误，每组编码应由数字或字母组成 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00004 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】错误，请输入半角分号 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00005 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的上级节点【{2}】不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00006 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的上级节点【{2}】类型不是分类 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00007 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的折旧科目编码【{2}】不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00008 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的折旧科目编码【{2}】是非末级科目或类型不是支出类科目 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00009 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】重复，导入的上级节点编码【{2}】不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00010 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】重复，导入的名称不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00011 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】重复，导入的折旧科目编码不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00012 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的类型应为【分类】或【项目】 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00013 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的停用标记应为【正常】或【停用】 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00014 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】重复，导入的父节点停用标记不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00015 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的父节点停用标记应为【是】或【否】 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00016 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】重复，导入的排序号不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00017 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】已被人员库引用不允许修改编码或删除 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00018 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】的上级节点类型不能和节点本身类型相同 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00019 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】因重复编码被跳过设置 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00020 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】重复，导入的上级节点编码不一致 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00021 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】到目标编码为【{2}】的单位不存在 的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00022 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单位编码{0}，人员类别编码【{1}】[复制到目标单位]时,[目标单位]不能为空  的本地化字符串。
        /// </summary>
        public static string AAFI_WageClass_00023 {
            get {
                return ResourceManager.GetString("AAFI_WageClass_00023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 余额方向不能为空 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_001 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码应为半角字符，且不可含有半角冒号、半角分号、半角小括号 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_002 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目不能为空 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_003 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码不能为空 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_004 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分类不能为空 的本地化字符串。
        /// </summary>
        public static string ClientTip_CommonSummary_004 {
            get {
                return ResourceManager.GetString("ClientTip_CommonSummary_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择要复制的合作伙伴数据包！ 的本地化字符串。
        /// </summary>
        public static string CPM_Copartner_00001 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00001", resourceCulture);
            }
        }
    }
}
