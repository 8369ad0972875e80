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
    public class CM {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CM() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.CM", typeof(CM).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   将当前线程的 CurrentUICulture 属性重写为
        ///   此强类型资源类的所有资源查找。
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
        
        public static string AA_BatchUpdate_NotSelectData {
            get {
                return ResourceManager.GetString("AA_BatchUpdate_NotSelectData", resourceCulture);
            }
        }
        
        public static string AA_BatchUpdate_Result {
            get {
                return ResourceManager.GetString("AA_BatchUpdate_Result", resourceCulture);
            }
        }
        
        public static string BatchUpdateAllowNoneError {
            get {
                return ResourceManager.GetString("BatchUpdateAllowNoneError", resourceCulture);
            }
        }
        
        public static string BatchUpdateNone {
            get {
                return ResourceManager.GetString("BatchUpdateNone", resourceCulture);
            }
        }
        
        public static string BatchUpdateOK {
            get {
                return ResourceManager.GetString("BatchUpdateOK", resourceCulture);
            }
        }
        
        public static string BusiDiagramesBaiFang {
            get {
                return ResourceManager.GetString("BusiDiagramesBaiFang", resourceCulture);
            }
        }
        
        public static string BusiDiagramesBaiFangJiHua {
            get {
                return ResourceManager.GetString("BusiDiagramesBaiFangJiHua", resourceCulture);
            }
        }
        
        public static string BusiDiagramesKeHu {
            get {
                return ResourceManager.GetString("BusiDiagramesKeHu", resourceCulture);
            }
        }
        
        public static string BusiDiagramesLiuChenSheZhi {
            get {
                return ResourceManager.GetString("BusiDiagramesLiuChenSheZhi", resourceCulture);
            }
        }
        
        public static string BusiDiagramesLuXianGuiHua {
            get {
                return ResourceManager.GetString("BusiDiagramesLuXianGuiHua", resourceCulture);
            }
        }
        
        public static string BusiDiagramesQianDao {
            get {
                return ResourceManager.GetString("BusiDiagramesQianDao", resourceCulture);
            }
        }
        
        public static string BusiDiagramesShuJu {
            get {
                return ResourceManager.GetString("BusiDiagramesShuJu", resourceCulture);
            }
        }
        
        public static string BusiDiagramesXiaDan {
            get {
                return ResourceManager.GetString("BusiDiagramesXiaDan", resourceCulture);
            }
        }
        
        public static string BusiDiagramesXuanXiangSheZhi {
            get {
                return ResourceManager.GetString("BusiDiagramesXuanXiangSheZhi", resourceCulture);
            }
        }
        
        public static string BusiDiagramesYeWuYuan {
            get {
                return ResourceManager.GetString("BusiDiagramesYeWuYuan", resourceCulture);
            }
        }
        
        public static string CM_AutoPositionError001 {
            get {
                return ResourceManager.GetString("CM_AutoPositionError001", resourceCulture);
            }
        }
        
        public static string CM_AutoPositionError002 {
            get {
                return ResourceManager.GetString("CM_AutoPositionError002", resourceCulture);
            }
        }
        
        public static string CM_AutoPositionError003 {
            get {
                return ResourceManager.GetString("CM_AutoPositionError003", resourceCulture);
            }
        }
        
        public static string CM_AutoPositionError004 {
            get {
                return ResourceManager.GetString("CM_AutoPositionError004", resourceCulture);
            }
        }
        
        public static string CM_BQSZ {
            get {
                return ResourceManager.GetString("CM_BQSZ", resourceCulture);
            }
        }
        
        public static string CM_Details_NoData {
            get {
                return ResourceManager.GetString("CM_Details_NoData", resourceCulture);
            }
        }
        
        public static string CM_FunctionEnable_00001 {
            get {
                return ResourceManager.GetString("CM_FunctionEnable_00001", resourceCulture);
            }
        }
        
        public static string CM_GJ {
            get {
                return ResourceManager.GetString("CM_GJ", resourceCulture);
            }
        }
        
        public static string CM_GJSZ {
            get {
                return ResourceManager.GetString("CM_GJSZ", resourceCulture);
            }
        }
        
        public static string CM_KHBQ {
            get {
                return ResourceManager.GetString("CM_KHBQ", resourceCulture);
            }
        }
        
        public static string CM_OptionSetting_Flow {
            get {
                return ResourceManager.GetString("CM_OptionSetting_Flow", resourceCulture);
            }
        }
        
        public static string CM_OptionSetting_FlowAddItem {
            get {
                return ResourceManager.GetString("CM_OptionSetting_FlowAddItem", resourceCulture);
            }
        }
        
        public static string CM_OptionSetting_Msg {
            get {
                return ResourceManager.GetString("CM_OptionSetting_Msg", resourceCulture);
            }
        }
        
        public static string CM_OptionSetting_OK {
            get {
                return ResourceManager.GetString("CM_OptionSetting_OK", resourceCulture);
            }
        }
        
        public static string CM_OptionSetting_Title {
            get {
                return ResourceManager.GetString("CM_OptionSetting_Title", resourceCulture);
            }
        }
        
        public static string CM_RouteBatchUpdate_Title {
            get {
                return ResourceManager.GetString("CM_RouteBatchUpdate_Title", resourceCulture);
            }
        }
        
        public static string CM_RouteBatchUpdateError01 {
            get {
                return ResourceManager.GetString("CM_RouteBatchUpdateError01", resourceCulture);
            }
        }
        
        public static string CM_RouteBatchUpdateError02 {
            get {
                return ResourceManager.GetString("CM_RouteBatchUpdateError02", resourceCulture);
            }
        }
        
        public static string CM_RouteBatchUpdateError03 {
            get {
                return ResourceManager.GetString("CM_RouteBatchUpdateError03", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00001 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00001", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00002 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00002", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00003 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00003", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00004 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00004", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00005 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00005", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00006 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00006", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00007 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00007", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00008 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00008", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00009 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00009", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00010 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00010", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00011 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00011", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_00012 {
            get {
                return ResourceManager.GetString("CM_RoutePlan_00012", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_BatchDelete {
            get {
                return ResourceManager.GetString("CM_RoutePlan_BatchDelete", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_DeleteRef {
            get {
                return ResourceManager.GetString("CM_RoutePlan_DeleteRef", resourceCulture);
            }
        }
        
        public static string CM_RoutePlan_EnableFail {
            get {
                return ResourceManager.GetString("CM_RoutePlan_EnableFail", resourceCulture);
            }
        }
        
        public static string CM_TimeError_001 {
            get {
                return ResourceManager.GetString("CM_TimeError_001", resourceCulture);
            }
        }
        
        public static string CM_VisitPhoto_00001 {
            get {
                return ResourceManager.GetString("CM_VisitPhoto_00001", resourceCulture);
            }
        }
        
        public static string CM_VisitPlan_00001 {
            get {
                return ResourceManager.GetString("CM_VisitPlan_00001", resourceCulture);
            }
        }
        
        public static string CM_VisitPlan_00002 {
            get {
                return ResourceManager.GetString("CM_VisitPlan_00002", resourceCulture);
            }
        }
        
        public static string CM_VisitPlan_00003 {
            get {
                return ResourceManager.GetString("CM_VisitPlan_00003", resourceCulture);
            }
        }
        
        public static string CM_VisitPlan_00004 {
            get {
                return ResourceManager.GetString("CM_VisitPlan_00004", resourceCulture);
            }
        }
        
        public static string CM_VisitPlan_00005 {
            get {
                return ResourceManager.GetString("CM_VisitPlan_00005", resourceCulture);
            }
        }
        
        public static string CM_VisitPlan_00006 {
            get {
                return ResourceManager.GetString("CM_VisitPlan_00006", resourceCulture);
            }
        }
        
        public static string CM_VisitPlan_00007 {
            get {
                return ResourceManager.GetString("CM_VisitPlan_00007", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00001 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00001", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00002 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00002", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00003 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00003", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00004 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00004", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00005 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00005", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00006 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00006", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00007 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00007", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00008 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00008", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00009 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00009", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00010 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00010", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00011 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00011", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00012 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00012", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00013 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00013", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00014 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00014", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00015 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00015", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00016 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00016", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00017 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00017", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00018 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00018", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00019 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00019", resourceCulture);
            }
        }
        
        public static string CM_VisitRecord_00020 {
            get {
                return ResourceManager.GetString("CM_VisitRecord_00020", resourceCulture);
            }
        }
        
        public static string CM_VisitTimeTips {
            get {
                return ResourceManager.GetString("CM_VisitTimeTips", resourceCulture);
            }
        }
        
        public static string CM_ZHYXAPP {
            get {
                return ResourceManager.GetString("CM_ZHYXAPP", resourceCulture);
            }
        }
        
        public static string CM_ZHYXSZ {
            get {
                return ResourceManager.GetString("CM_ZHYXSZ", resourceCulture);
            }
        }
        
        public static string CM00000 {
            get {
                return ResourceManager.GetString("CM00000", resourceCulture);
            }
        }
        
        public static string CM00001 {
            get {
                return ResourceManager.GetString("CM00001", resourceCulture);
            }
        }
    }
}
