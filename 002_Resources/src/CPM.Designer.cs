namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CPM {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CPM() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.CPM", typeof(CPM).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CPM_00004 {
            get {
                return ResourceManager.GetString("CPM_00004", resourceCulture);
            }
        }
        
        public static string CPM_00005 {
            get {
                return ResourceManager.GetString("CPM_00005", resourceCulture);
            }
        }
        
        public static string CPM_AccountSet_LevelIllegel {
            get {
                return ResourceManager.GetString("CPM_AccountSet_LevelIllegel", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_ClassNull {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_ClassNull", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_CodeNull {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_CodeNull", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_CodeUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_CodeUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_FormulaUsedCanNotDelete {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_FormulaUsedCanNotDelete", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_IdExpenseItemUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_IdExpenseItemUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_IdExpenseItemWithNameRefUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_IdExpenseItemWithNameRefUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_IdNameRef_MustLeafNode {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_IdNameRef_MustLeafNode", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_IsApportionUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_IsApportionUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_IsSystemNotDel {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_IsSystemNotDel", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_MaxSeq {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_MaxSeq", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_NameNull {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_NameNull", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_NameRefUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_NameRefUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjects_NameUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjects_NameUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_CodeNull {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_CodeNull", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_CodeUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_CodeUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_DeleteNode {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_DeleteNode", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_HasContentCanNotDelete {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_HasContentCanNotDelete", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_IndexNode {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_IndexNode", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_IsApportionPlanUserd_Del {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_IsApportionPlanUserd_Del", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_IsApportionPlanUserd_UpdateAp {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_IsApportionPlanUserd_UpdateAp", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_IsApportionPlanUserd_UpdateIdExpenseItem {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_IsApportionPlanUserd_UpdateIdExpenseItem", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_IsApportionPlanUserd_UpdateIdRef {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_IsApportionPlanUserd_UpdateIdRef", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_NameNull {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_NameNull", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_NameUnique {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_NameUnique", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_Node {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_Node", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_ParentCanNotBeSelf {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_ParentCanNotBeSelf", resourceCulture);
            }
        }
        
        public static string CPM_BusinessSubjectsClass_ParentHasContent {
            get {
                return ResourceManager.GetString("CPM_BusinessSubjectsClass_ParentHasContent", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00001 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00001", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00002 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00002", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00003 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00003", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00004 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00004", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00005 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00005", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00006 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00006", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00007 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00007", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00008 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00008", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00009 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00009", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00010 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00010", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00011 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00011", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00012 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00012", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00013 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00013", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00014 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00014", resourceCulture);
            }
        }
        
        public static string CPM_Copartner_00015 {
            get {
                return ResourceManager.GetString("CPM_Copartner_00015", resourceCulture);
            }
        }
        
        public static string CPM_ExpenseApportion_00001 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportion_00001", resourceCulture);
            }
        }
        
        public static string CPM_ExpenseApportion_00002 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportion_00002", resourceCulture);
            }
        }
        
        public static string CPM_ExpenseApportion_00003 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportion_00003", resourceCulture);
            }
        }
        
        
        public static string CPM_ExpenseApportion_00004 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportion_00004", resourceCulture);
            }
        }
        
        public static string CPM_ExpenseApportionePlan_001 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_001", resourceCulture);
            }
        }

        public static string CPM_ExpenseApportionePlan_002 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_002", resourceCulture);
            }
        }

        public static string CPM_ExpenseApportionePlan_003 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_003", resourceCulture);
            }
        }

        public static string CPM_ExpenseApportionePlan_004 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_004", resourceCulture);
            }
        }

        public static string CPM_ExpenseApportionePlan_005 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_005", resourceCulture);
            }
        }

        public static string CPM_ExpenseApportionePlan_006 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_006", resourceCulture);
            }
        }

        public static string CPM_ExpenseApportionePlan_007 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_007", resourceCulture);
            }
        }

        public static string CPM_ExpenseApportionePlan_008 {
            get {
                return ResourceManager.GetString("CPM_ExpenseApportionePlan_008", resourceCulture);
            }
        }

        public static string CPM_GoalManagement_00001 {
            get {
                return ResourceManager.GetString("CPM_GoalManagement_00001", resourceCulture);
            }
        }
        
        public static string CPM_GoalManagement_AssignDelBusinessSubjects {
            get {
                return ResourceManager.GetString("CPM_GoalManagement_AssignDelBusinessSubjects", resourceCulture);
            }
        }
        
        public static string CPM_GoalManagement_CompleteDelBusinessSubjects {
            get {
                return ResourceManager.GetString("CPM_GoalManagement_CompleteDelBusinessSubjects", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00001 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00001", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00002 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00002", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00003 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00003", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00004 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00004", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00005 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00005", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00006 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00006", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00007 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00007", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00008 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00008", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00009 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00009", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00010 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00010", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00011 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00011", resourceCulture);
            }
        }
        
        public static string CPM_GoalRule_00012 {
            get {
                return ResourceManager.GetString("CPM_GoalRule_00012", resourceCulture);
            }
        }
    }
}
