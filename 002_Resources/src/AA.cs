/*
 * Exposes localized message text as read-only static string properties, each of which fetches one
 * named entry from ResourceManager using the culture held in resourceCulture. No property caches,
 * computes or changes anything: every read does a fresh lookup, so the text returned depends on
 * the culture value and resource entries at the moment of the read. Callers reach the text through
 * the class name without an instance. Code compiles against the property name, while only the
 * quoted key decides which entry is fetched, so the two can drift apart independently.
 */
namespace Resources {
    public partial class AA {
        
        /// <summary>
        /// This key's suffix follows a different pattern from the numbered equipment keys below.
        /// The property still resolves only through its literal, so the part after the second
        /// underscore belongs to the key and must be kept exactly as written for the entry to be
        /// found.
        /// </summary>
        public static string AA_Equipment_AA111017 {
            get {
                // Only the string literal reaches the lookup; the property name plays no part at
                // run time. Renaming the property alone keeps fetching this same entry, while
                // editing the literal alone points the property at a different entry or at one
                // that has no matching name.
                return ResourceManager.GetString("AA_Equipment_AA111017", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a run of numbered equipment messages whose properties differ only in the digit
        /// suffix. The digits are literal text inside the key, not an index. Reading
        /// AA_Equipment004, for example, looks up exactly the key ending in 004, and no
        /// neighbouring number is consulted or used as a fallback.
        /// </summary>
        public static string AA_Equipment001 {
            get {
                // resourceCulture is read at each call rather than captured once. If it is
                // reassigned between two reads of this property, the second read can return text
                // for a different culture than the first, even though nothing here changed.
                return ResourceManager.GetString("AA_Equipment001", resourceCulture);
            }
        }
        
        public static string AA_Equipment002 {
            get {
                // Two reads of this property are two separate lookups. Code that needs the same
                // text several times can store the returned string in a local variable instead of
                // reading the property repeatedly.
                return ResourceManager.GetString("AA_Equipment002", resourceCulture);
            }
        }
        
        public static string AA_Equipment003 {
            get {
                return ResourceManager.GetString("AA_Equipment003", resourceCulture);
            }
        }
        
        public static string AA_Equipment004 {
            get {
                return ResourceManager.GetString("AA_Equipment004", resourceCulture);
            }
        }
        
        public static string AA_Equipment005 {
            get {
                return ResourceManager.GetString("AA_Equipment005", resourceCulture);
            }
        }
        
        public static string AA_Equipment006 {
            get {
                return ResourceManager.GetString("AA_Equipment006", resourceCulture);
            }
        }
        
        public static string AA_Equipment007 {
            get {
                return ResourceManager.GetString("AA_Equipment007", resourceCulture);
            }
        }
        
        public static string AA_Equipment008 {
            get {
                return ResourceManager.GetString("AA_Equipment008", resourceCulture);
            }
        }
        
        /// <summary>
        /// The run of numbered keys is not generated from a counter, so no number is implied
        /// between neighbours. Adding another numbered equipment message takes a new property with
        /// its own literal, plus a resource entry under that exact name.
        /// </summary>
        public static string AA_Equipment010 {
            get {
                // The three-digit suffix is written with leading zeros, and the lookup matches the
                // literal as written. A caller that builds the name "AA_Equipment10" elsewhere
                // would not reach this entry.
                return ResourceManager.GetString("AA_Equipment010", resourceCulture);
            }
        }
        
        public static string AA_Equipment011 {
            get {
                return ResourceManager.GetString("AA_Equipment011", resourceCulture);
            }
        }
        
        public static string AA_Equipment012 {
            get {
                return ResourceManager.GetString("AA_Equipment012", resourceCulture);
            }
        }
        
        public static string AA_Equipment015 {
            get {
                return ResourceManager.GetString("AA_Equipment015", resourceCulture);
            }
        }
        
        public static string AA_Equipment016 {
            get {
                return ResourceManager.GetString("AA_Equipment016", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one only forwards the call. Its result is whatever the
        /// lookup yields, so any formatting, placeholder substitution or trimming must happen in
        /// the caller.
        /// </summary>
        public static string AA_Equipment017 {
            get {
                return ResourceManager.GetString("AA_Equipment017", resourceCulture);
            }
        }
        
        public static string AA_Equipment018 {
            get {
                return ResourceManager.GetString("AA_Equipment018", resourceCulture);
            }
        }
        
        public static string AA_Equipment019 {
            get {
                return ResourceManager.GetString("AA_Equipment019", resourceCulture);
            }
        }
        
        public static string AA_Equipment020 {
            get {
                return ResourceManager.GetString("AA_Equipment020", resourceCulture);
            }
        }
        
        /// <summary>
        /// The final entries of the numbered equipment run follow the same one-key-per-property
        /// rule. Removing one of them from the resource set does not shift the others, because each
        /// key is matched by its full name, not by position.
        /// </summary>
        public static string AA_Equipment021 {
            get {
                return ResourceManager.GetString("AA_Equipment021", resourceCulture);
            }
        }
        
        public static string AA_Equipment022 {
            get {
                return ResourceManager.GetString("AA_Equipment022", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens a trio of settle-style action messages: ADD, Delete and Update. Which of the three
        /// to show is decided by the caller. Note that the casing of the action word differs within
        /// the trio, and each literal must keep its own casing to match its entry.
        /// </summary>
        public static string AA_ESettleStyle_ADD {
            get {
                return ResourceManager.GetString("AA_ESettleStyle_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its prefix with the property above but is an independent key. Editing the text of
        /// one entry leaves the other two untouched.
        /// </summary>
        public static string AA_ESettleStyle_Delete {
            get {
                return ResourceManager.GetString("AA_ESettleStyle_Delete", resourceCulture);
            }
        }
        
        public static string AA_ESettleStyle_Update {
            get {
                return ResourceManager.GetString("AA_ESettleStyle_Update", resourceCulture);
            }
        }
        
        /// <summary>
        /// Create, Delete and Update messages for the Eshop prefix. These three use the word Create
        /// where the settle-style trio uses ADD, so callers mapping an action to a message cannot
        /// form the key by swapping only the prefix between the two groups.
        /// </summary>
        public static string AA_Eshop_Create {
            get {
                return ResourceManager.GetString("AA_Eshop_Create", resourceCulture);
            }
        }
        
        public static string AA_Eshop_Delete {
            get {
                return ResourceManager.GetString("AA_Eshop_Delete", resourceCulture);
            }
        }
        
        public static string AA_Eshop_Update {
            get {
                return ResourceManager.GetString("AA_Eshop_Update", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone key with no sibling group in this class. It is reached only through this
        /// property or through a direct lookup of the same literal.
        /// </summary>
        public static string AA_ExecuteBatchUpdate {
            get {
                return ResourceManager.GetString("AA_ExecuteBatchUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the ExpenseItem group, in which Add, Delete and Update sit alongside Depth,
        /// DispatchMode, ImportTip and ParentType. The properties are listed in key order, not
        /// grouped by purpose, so action messages and field-related messages are interleaved.
        /// </summary>
        public static string AA_ExpenseItem_Add {
            get {
                return ResourceManager.GetString("AA_ExpenseItem_Add", resourceCulture);
            }
        }
        
        public static string AA_ExpenseItem_Delete {
            get {
                return ResourceManager.GetString("AA_ExpenseItem_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Depth key has a parallel under the Income prefix further down. The two are separate
        /// entries, so changing the wording of one does not change the other.
        /// </summary>
        public static string AA_ExpenseItem_Depth {
            get {
                return ResourceManager.GetString("AA_ExpenseItem_Depth", resourceCulture);
            }
        }
        
        public static string AA_ExpenseItem_DispatchMode {
            get {
                return ResourceManager.GetString("AA_ExpenseItem_DispatchMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// An import-tip key. Like the others it returns the stored text unchanged, so any line
        /// breaks or layout inside the tip come from the resource entry itself.
        /// </summary>
        public static string AA_ExpenseItem_ImportTip {
            get {
                return ResourceManager.GetString("AA_ExpenseItem_ImportTip", resourceCulture);
            }
        }
        
        public static string AA_ExpenseItem_ParentType {
            get {
                return ResourceManager.GetString("AA_ExpenseItem_ParentType", resourceCulture);
            }
        }
        
        public static string AA_ExpenseItem_Update {
            get {
                return ResourceManager.GetString("AA_ExpenseItem_Update", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Edit_000 suffix is plain text within the key. Its Income counterpart further down
        /// uses the same suffix, but it is looked up under its own prefix.
        /// </summary>
        public static string AA_ExpenseItemEdit_000 {
            get {
                return ResourceManager.GetString("AA_ExpenseItemEdit_000", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of two long keys sharing the FixedAssetsBarCodeSectionInfoDTO prefix. The whole
        /// compound name, including the DTO part, has to match the resource entry exactly for the
        /// lookup to find it.
        /// </summary>
        public static string AA_FixedAssetsBarCodeSectionInfoDTO_DateEqualLength {
            get {
                return ResourceManager.GetString("AA_FixedAssetsBarCodeSectionInfoDTO_DateEqualLength", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with the key above. Both live in the same resource set and are read with the same
        /// culture, but each getter fetches only its own entry.
        /// </summary>
        public static string AA_FixedAssetsBarCodeSectionInfoDTO_LengthLessFormat {
            get {
                return ResourceManager.GetString("AA_FixedAssetsBarCodeSectionInfoDTO_LengthLessFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tip1 and Tip2 are distinct keys that differ only in the final digit. Callers pick one by
        /// referring to the matching property, since no numeric parameter is involved.
        /// </summary>
        public static string AA_FreeItem_Tip1 {
            get {
                return ResourceManager.GetString("AA_FreeItem_Tip1", resourceCulture);
            }
        }
        
        public static string AA_FreeItem_Tip2 {
            get {
                return ResourceManager.GetString("AA_FreeItem_Tip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// A title key for the FreeItemsEnum prefix. It stands apart from the FreeItem tips above
        /// it, because the prefixes differ and the lookup compares whole key names.
        /// </summary>
        public static string AA_FreeItemsEnum_Title {
            get {
                return ResourceManager.GetString("AA_FreeItemsEnum_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the GeneratePriceDetail group of fourteen keys, running from AgreementDiscount to
        /// UseQuantity. It holds labels such as dates, quantities and prices together with dialog
        /// texts such as Cancel, OK, Title and Message. Each key is fetched on its own read, so a
        /// form that shows all of them performs fourteen separate lookups.
        /// </summary>
        public static string AA_GeneratePriceDetail_AgreementDiscount {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_AgreementDiscount", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_AgreementPrice {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_AgreementPrice", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_Cancel {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectiveEndDate comes before EffectiveStartDate here because the properties follow key
        /// order. Callers choose the order in which they display the two labels.
        /// </summary>
        public static string AA_GeneratePriceDetail_EffectiveEndDate {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_EffectiveEndDate", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_EffectiveStartDate {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_EffectiveStartDate", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_Message {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_Message", resourceCulture);
            }
        }
        
        /// <summary>
        /// Note and Note1 are separate keys. Note1 is not derived from Note, so changing the text
        /// of one leaves the other as it was.
        /// </summary>
        public static string AA_GeneratePriceDetail_Note {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_Note", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_Note1 {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_Note1", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_OK {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_OK", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuantityCeiling and QuantityFloor are independent entries. This class enforces no
        /// relation between them; it only supplies their text.
        /// </summary>
        public static string AA_GeneratePriceDetail_QuantityCeiling {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_QuantityCeiling", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_QuantityFloor {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_QuantityFloor", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_Title {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_Title", resourceCulture);
            }
        }
        
        public static string AA_GeneratePriceDetail_TransactionPrice {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_TransactionPrice", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last key of the GeneratePriceDetail group. Its lookup is unaffected by whether any other
        /// key in the group exists.
        /// </summary>
        public static string AA_GeneratePriceDetail_UseQuantity {
            get {
                return ResourceManager.GetString("AA_GeneratePriceDetail_UseQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Income group mirrors the ExpenseItem group's Add, Delete, Depth and Update keys, but
        /// it has no DispatchMode, ImportTip or ParentType counterparts here. A caller that
        /// switches prefix between the two groups can only rely on the shared suffixes.
        /// </summary>
        public static string AA_Income_Add {
            get {
                return ResourceManager.GetString("AA_Income_Add", resourceCulture);
            }
        }
        
        public static string AA_Income_Delete {
            get {
                return ResourceManager.GetString("AA_Income_Delete", resourceCulture);
            }
        }
        
        public static string AA_Income_Depth {
            get {
                return ResourceManager.GetString("AA_Income_Depth", resourceCulture);
            }
        }
        
        public static string AA_Income_Update {
            get {
                return ResourceManager.GetString("AA_Income_Update", resourceCulture);
            }
        }
        
        /// <summary>
        /// Counterpart to AA_ExpenseItemEdit_000, under its own prefix.
        /// </summary>
        public static string AA_IncomeEdit_000 {
            get {
                return ResourceManager.GetString("AA_IncomeEdit_000", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one after it must keep their spelling exactly as written, because the
        /// lookup compares the literal with the entry name and any change breaks the match unless
        /// the resource entry is renamed as well.
        /// </summary>
        public static string AA_InmeterialInspection {
            get {
                return ResourceManager.GetString("AA_InmeterialInspection", resourceCulture);
            }
        }
        
        public static string AA_InmeterialInspectionMethod {
            get {
                return ResourceManager.GetString("AA_InmeterialInspectionMethod", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single key for a sampling-rate message. Any number in the displayed text comes from
        /// the resource entry or the caller, not from this property.
        /// </summary>
        public static string AA_InspectionSamplingRate {
            get {
                return ResourceManager.GetString("AA_InspectionSamplingRate", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the InspectPlan group. It mixes required-field keys (CodeNotNull, NameNotNull,
        /// InspectPlanClassNotNull), uniqueness keys (UniqueCode, UniqueName) and action keys
        /// (Create, Delete, Update). All of them are plain lookups, so the checks their names
        /// suggest are carried out by callers, not here.
        /// </summary>
        public static string AA_InspectPlan_CodeNotNull {
            get {
                return ResourceManager.GetString("AA_InspectPlan_CodeNotNull", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_Create {
            get {
                return ResourceManager.GetString("AA_InspectPlan_Create", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_Delete {
            get {
                return ResourceManager.GetString("AA_InspectPlan_Delete", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanClassNotNull {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanClassNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Detail and DetailDetail default-value keys below are distinct entries with similar
        /// names. Reading the Detail variant never returns the DetailDetail text, or the reverse.
        /// </summary>
        public static string AA_InspectPlan_InspectPlanDetailDefaultValueDisabled {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailDefaultValueDisabled", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanDetailDefaultValueInRange {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailDefaultValueInRange", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanDetailDetailDefaultValueDisabled {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailDetailDefaultValueDisabled", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanDetailDetailDefaultValueInRange {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailDetailDefaultValueInRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four of the following keys, ending in HasCount, NotDisabled, NotExist, NotRepeat and
        /// Null, share the InspectPlanDetailsInspectProject stem, and HasCount uses the shorter
        /// InspectPlanDetails stem. Each is resolved independently by its full name.
        /// </summary>
        public static string AA_InspectPlan_InspectPlanDetailsHasCount {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailsHasCount", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanDetailsInspectProjectNotDisabled {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailsInspectProjectNotDisabled", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanDetailsInspectProjectNotExist {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailsInspectProjectNotExist", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanDetailsInspectProjectNotRepeat {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailsInspectProjectNotRepeat", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_InspectPlanDetailsInspectProjectNull {
            get {
                return ResourceManager.GetString("AA_InspectPlan_InspectPlanDetailsInspectProjectNull", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_NameNotNull {
            get {
                return ResourceManager.GetString("AA_InspectPlan_NameNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// A long key name. Its full text, including the OnEnd part, is what must appear in the
        /// resource set.
        /// </summary>
        public static string AA_InspectPlan_OnEndInspectPlanClassCanBeUsed {
            get {
                return ResourceManager.GetString("AA_InspectPlan_OnEndInspectPlanClassCanBeUsed", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_UniqueCode {
            get {
                return ResourceManager.GetString("AA_InspectPlan_UniqueCode", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_UniqueName {
            get {
                return ResourceManager.GetString("AA_InspectPlan_UniqueName", resourceCulture);
            }
        }
        
        public static string AA_InspectPlan_Update {
            get {
                return ResourceManager.GetString("AA_InspectPlan_Update", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the InspectPlanClass group. CodeHalfSemicolon and CodeSemicolon are two different
        /// keys despite their similar names, so callers must reference the property that matches
        /// the case they are reporting.
        /// </summary>
        public static string AA_InspectPlanClass_ClassHasInspectPlan {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_ClassHasInspectPlan", resourceCulture);
            }
        }
        
        public static string AA_InspectPlanClass_ClassHasSameName {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_ClassHasSameName", resourceCulture);
            }
        }
        
        public static string AA_InspectPlanClass_CodeHalfSemicolon {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_CodeHalfSemicolon", resourceCulture);
            }
        }
        
        public static string AA_InspectPlanClass_CodeNotNull {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_CodeNotNull", resourceCulture);
            }
        }
        
        public static string AA_InspectPlanClass_CodeSemicolon {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_CodeSemicolon", resourceCulture);
            }
        }
        
        public static string AA_InspectPlanClass_NameNotNull {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_NameNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// A root-name key. It has a parallel under the InspectProjectClass prefix below, and the
        /// two are looked up separately.
        /// </summary>
        public static string AA_InspectPlanClass_RootName {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_RootName", resourceCulture);
            }
        }
        
        public static string AA_InspectPlanClass_UniqueCode {
            get {
                return ResourceManager.GetString("AA_InspectPlanClass_UniqueCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The InspectProject default-value keys come in a plain form and a Detail form. They are
        /// paired here in the same way as the InspectPlan ones above, but under a different prefix,
        /// so none of these entries is shared.
        /// </summary>
        public static string AA_InspectProject_DefaultValueDisabled {
            get {
                return ResourceManager.GetString("AA_InspectProject_DefaultValueDisabled", resourceCulture);
            }
        }
        
        public static string AA_InspectProject_DefaultValueInRange {
            get {
                return ResourceManager.GetString("AA_InspectProject_DefaultValueInRange", resourceCulture);
            }
        }
        
        public static string AA_InspectProject_DetailDefaultValueDisabled {
            get {
                return ResourceManager.GetString("AA_InspectProject_DetailDefaultValueDisabled", resourceCulture);
            }
        }
        
        public static string AA_InspectProject_DetailDefaultValueInRange {
            get {
                return ResourceManager.GetString("AA_InspectProject_DetailDefaultValueInRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lower-case notUse suffix is part of the key as written and must keep that form to
        /// match its entry.
        /// </summary>
        public static string AA_InspectProject_notUse {
            get {
                return ResourceManager.GetString("AA_InspectProject_notUse", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectClass_RootName {
            get {
                return ResourceManager.GetString("AA_InspectProjectClass_RootName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key joins InspectProject and CodeNotNull without an underscore. The prefix style
        /// varies across the class, so key names cannot be assembled from a single rule.
        /// </summary>
        public static string AA_InspectProjectCodeNotNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectCodeNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a set of InspectProjectDetail result keys that parallels the InspectProjectResult
        /// set further down (ControlFalse, ControlFault, ControlNull, EnumNotExixts, EnumUnEnable,
        /// NotMatch, NotNull, RangeValueDisable, RangeValueNull). The Detail and non-Detail
        /// versions are separate entries and can hold different wording.
        /// </summary>
        public static string AA_InspectProjectDetailDetailResultValueRangeStrFault {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailDetailResultValueRangeStrFault", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultControlFalse {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultControlFalse", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultControlFault {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultControlFault", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultControlNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultControlNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is matched exactly as written, so this literal and its entry name must stay
        /// identical character for character.
        /// </summary>
        public static string AA_InspectProjectDetailResultEnumNotExixts {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultEnumNotExixts", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultEnumUnEnable {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultEnumUnEnable", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultNotMatch {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultNotMatch", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultNotNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultNotNull", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultRangeValueDisable {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultRangeValueDisable", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectDetailResultRangeValueNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectDetailResultRangeValueNull", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectImportTip {
            get {
                return ResourceManager.GetString("AA_InspectProjectImportTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two related keys: the second extends the first with a PriUserDef suffix. Prefix matching
        /// plays no part, so reading the shorter one never returns the longer one's text.
        /// </summary>
        public static string AA_InspectProjectNotAllowUpdata {
            get {
                return ResourceManager.GetString("AA_InspectProjectNotAllowUpdata", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectNotAllowUpdataPriUserDef {
            get {
                return ResourceManager.GetString("AA_InspectProjectNotAllowUpdataPriUserDef", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectNotExist {
            get {
                return ResourceManager.GetString("AA_InspectProjectNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the InspectProjectResult keys that mirror the Detail set above. This group adds
        /// ResultCodeNameNotMatch, ResultValueCodeNotNull and ResultValueNameNotNull, which have no
        /// Detail counterpart here.
        /// </summary>
        public static string AA_InspectProjectResultCodeNameNotMatch {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultCodeNameNotMatch", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultControlFalse {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultControlFalse", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultControlFault {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultControlFault", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultControlNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultControlNull", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultEnumNotExixts {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultEnumNotExixts", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultEnumUnEnable {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultEnumUnEnable", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultNotMatch {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultNotMatch", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultNotNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultNotNull", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultRangeValueDisable {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultRangeValueDisable", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultRangeValueNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultRangeValueNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// The word Result appears twice in this key. The literal must keep both occurrences to
        /// match its entry.
        /// </summary>
        public static string AA_InspectProjectResultResultValueRangeStrFault {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultResultValueRangeStrFault", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultValueCodeNotNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultValueCodeNotNull", resourceCulture);
            }
        }
        
        public static string AA_InspectProjectResultValueNameNotNull {
            get {
                return ResourceManager.GetString("AA_InspectProjectResultValueNameNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// The InvCountLevelPrice keys use mixed casing in their suffixes (adjustzero,
        /// SellPricezero, Disabled, LessZero). Each literal keeps its own form, because the lookup
        /// compares the literal with the entry name.
        /// </summary>
        public static string AA_InvCountLevelPrice_adjustzero {
            get {
                return ResourceManager.GetString("AA_InvCountLevelPrice_adjustzero", resourceCulture);
            }
        }
        
        public static string AA_InvCountLevelPrice_SellPricezero {
            get {
                return ResourceManager.GetString("AA_InvCountLevelPrice_SellPricezero", resourceCulture);
            }
        }
        
        public static string AA_InvCountLevelPriceDisabled {
            get {
                return ResourceManager.GetString("AA_InvCountLevelPriceDisabled", resourceCulture);
            }
        }
        
        public static string AA_InvCountLevelPriceLessZero {
            get {
                return ResourceManager.GetString("AA_InvCountLevelPriceLessZero", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the Inventory group, the largest prefix in this class, covering bar codes, batch
        /// updates, codes, decimal digits, free items, invoices, lead times and batch sizes. Every
        /// property in it performs one lookup and returns the result as is.
        /// </summary>
        public static string AA_Inventory_BarCode {
            get {
                return ResourceManager.GetString("AA_Inventory_BarCode", resourceCulture);
            }
        }
        
        public static string AA_Inventory_BarCode_one {
            get {
                return ResourceManager.GetString("AA_Inventory_BarCode_one", resourceCulture);
            }
        }
        
        public static string AA_Inventory_BarCodeNull {
            get {
                return ResourceManager.GetString("AA_Inventory_BarCodeNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four BatchUpdate keys (Class, InvLocation, Partner, Warehouse) share a stem. A
        /// caller picking one by field name must still go through the matching property or literal,
        /// since this class has no lookup by suffix.
        /// </summary>
        public static string AA_Inventory_BatchUpdate_Class {
            get {
                return ResourceManager.GetString("AA_Inventory_BatchUpdate_Class", resourceCulture);
            }
        }
        
        public static string AA_Inventory_BatchUpdate_InvLocation {
            get {
                return ResourceManager.GetString("AA_Inventory_BatchUpdate_InvLocation", resourceCulture);
            }
        }
        
        public static string AA_Inventory_BatchUpdate_Partner {
            get {
                return ResourceManager.GetString("AA_Inventory_BatchUpdate_Partner", resourceCulture);
            }
        }
        
        public static string AA_Inventory_BatchUpdate_Warehouse {
            get {
                return ResourceManager.GetString("AA_Inventory_BatchUpdate_Warehouse", resourceCulture);
            }
        }
        
        public static string AA_Inventory_CannotInputFreeItem {
            get {
                return ResourceManager.GetString("AA_Inventory_CannotInputFreeItem", resourceCulture);
            }
        }
        
        public static string AA_Inventory_ClassMarketDiff {
            get {
                return ResourceManager.GetString("AA_Inventory_ClassMarketDiff", resourceCulture);
            }
        }
        
        /// <summary>
        /// CodeNotNULL and CodeNull are two separate keys with separate entries. Callers must pick
        /// the one they mean, because neither falls back to the other.
        /// </summary>
        public static string AA_Inventory_CodeNotNULL {
            get {
                return ResourceManager.GetString("AA_Inventory_CodeNotNULL", resourceCulture);
            }
        }
        
        public static string AA_Inventory_CodeNull {
            get {
                return ResourceManager.GetString("AA_Inventory_CodeNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of eleven DecimalDigits keys, numbered 01 to 11 with a leading zero.
        /// AA_Inventory_DecimalDigits07, for instance, looks up only the entry ending in 07; the
        /// number is not used to index or compute anything.
        /// </summary>
        public static string AA_Inventory_DecimalDigits01 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits01", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits02 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits02", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits03 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits03", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits04 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits04", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits05 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits05", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits06 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits06", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits07 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits07", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits08 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits08", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits09 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits09", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-digit suffixes continue past 09 with no change in form, so 10 and 11 are fetched
        /// exactly like the earlier ones.
        /// </summary>
        public static string AA_Inventory_DecimalDigits10 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits10", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DecimalDigits11 {
            get {
                return ResourceManager.GetString("AA_Inventory_DecimalDigits11", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two DeliveryType keys are matched exactly as written, including the extra lowercase
        /// letter in the second one. That text must remain unchanged in the entry name for the
        /// lookup to succeed.
        /// </summary>
        public static string AA_Inventory_DeliveryType_NotHeaderQuater {
            get {
                return ResourceManager.GetString("AA_Inventory_DeliveryType_NotHeaderQuater", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DeliveryType_NotpPartner {
            get {
                return ResourceManager.GetString("AA_Inventory_DeliveryType_NotpPartner", resourceCulture);
            }
        }
        
        public static string AA_Inventory_DisabledDefaultFreeItem {
            get {
                return ResourceManager.GetString("AA_Inventory_DisabledDefaultFreeItem", resourceCulture);
            }
        }
        
        public static string AA_Inventory_FreeItem {
            get {
                return ResourceManager.GetString("AA_Inventory_FreeItem", resourceCulture);
            }
        }
        
        public static string AA_Inventory_FreeItemCompositionUnique {
            get {
                return ResourceManager.GetString("AA_Inventory_FreeItemCompositionUnique", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three import keys numbered 00001 to 00003 with five-digit suffixes, unlike the two- and
        /// three-digit numbering elsewhere in this class. Callers must use the exact digit count.
        /// </summary>
        public static string AA_Inventory_Import_InventoryFreeItemClass_00001 {
            get {
                return ResourceManager.GetString("AA_Inventory_Import_InventoryFreeItemClass_00001", resourceCulture);
            }
        }
        
        public static string AA_Inventory_Import_InventoryFreeItemClass_00002 {
            get {
                return ResourceManager.GetString("AA_Inventory_Import_InventoryFreeItemClass_00002", resourceCulture);
            }
        }
        
        public static string AA_Inventory_Import_InventoryFreeItemClass_00003 {
            get {
                return ResourceManager.GetString("AA_Inventory_Import_InventoryFreeItemClass_00003", resourceCulture);
            }
        }
        
        public static string AA_Inventory_InvBarCodeError {
            get {
                return ResourceManager.GetString("AA_Inventory_InvBarCodeError", resourceCulture);
            }
        }
        
        public static string AA_Inventory_InventoryDescript_Len {
            get {
                return ResourceManager.GetString("AA_Inventory_InventoryDescript_Len", resourceCulture);
            }
        }
        
        /// <summary>
        /// A count-over message key. The limit it refers to is neither stored nor checked here;
        /// only the text is returned.
        /// </summary>
        public static string AA_Inventory_InventoryPriceCountOver {
            get {
                return ResourceManager.GetString("AA_Inventory_InventoryPriceCountOver", resourceCulture);
            }
        }
        
        public static string AA_Inventory_InvoiceName {
            get {
                return ResourceManager.GetString("AA_Inventory_InvoiceName", resourceCulture);
            }
        }
        
        public static string AA_Inventory_InvoiceSpecification {
            get {
                return ResourceManager.GetString("AA_Inventory_InvoiceSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the InvoiceUnit keys: Mainunit, NotExist and Null. They are three separate
        /// entries read one at a time.
        /// </summary>
        public static string AA_Inventory_InvoiceUnitMainunit {
            get {
                return ResourceManager.GetString("AA_Inventory_InvoiceUnitMainunit", resourceCulture);
            }
        }
        
        public static string AA_Inventory_InvoiceUnitNotExist {
            get {
                return ResourceManager.GetString("AA_Inventory_InvoiceUnitNotExist", resourceCulture);
            }
        }
        
        public static string AA_Inventory_InvoiceUnitNull {
            get {
                return ResourceManager.GetString("AA_Inventory_InvoiceUnitNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three IsCostCard keys with different suffixes. Each is fetched independently with the
        /// current resourceCulture.
        /// </summary>
        public static string AA_Inventory_IsCostCardSendNotSerialNumber {
            get {
                return ResourceManager.GetString("AA_Inventory_IsCostCardSendNotSerialNumber", resourceCulture);
            }
        }
        
        public static string AA_Inventory_IsCostCardSendOutMadeSelf {
            get {
                return ResourceManager.GetString("AA_Inventory_IsCostCardSendOutMadeSelf", resourceCulture);
            }
        }
        
        public static string AA_Inventory_IsCostCardValuetypeValidate {
            get {
                return ResourceManager.GetString("AA_Inventory_IsCostCardValuetypeValidate", resourceCulture);
            }
        }
        
        public static string AA_Inventory_IsSuite {
            get {
                return ResourceManager.GetString("AA_Inventory_IsSuite", resourceCulture);
            }
        }
        
        public static string AA_Inventory_IsSuiteValidate {
            get {
                return ResourceManager.GetString("AA_Inventory_IsSuiteValidate", resourceCulture);
            }
        }
        
        /// <summary>
        /// ManufactureLeadTime, ManufactureLeadTime_NonDigital and ManufactureLeadTime2 are three
        /// distinct keys. The suffixes _NonDigital and 2 are literal text and do not select
        /// variants of a single entry.
        /// </summary>
        public static string AA_Inventory_ManufactureLeadTime {
            get {
                return ResourceManager.GetString("AA_Inventory_ManufactureLeadTime", resourceCulture);
            }
        }
        
        public static string AA_Inventory_ManufactureLeadTime_NonDigital {
            get {
                return ResourceManager.GetString("AA_Inventory_ManufactureLeadTime_NonDigital", resourceCulture);
            }
        }
        
        public static string AA_Inventory_ManufactureLeadTime2 {
            get {
                return ResourceManager.GetString("AA_Inventory_ManufactureLeadTime2", resourceCulture);
            }
        }
        
        public static string AA_Inventory_MarketingOrganError {
            get {
                return ResourceManager.GetString("AA_Inventory_MarketingOrganError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing 2 makes this a separate key from the one above. Changing the text of either
        /// entry does not affect the other.
        /// </summary>
        public static string AA_Inventory_MarketingOrganError2 {
            get {
                return ResourceManager.GetString("AA_Inventory_MarketingOrganError2", resourceCulture);
            }
        }
        
        public static string AA_Inventory_NotExists {
            get {
                return ResourceManager.GetString("AA_Inventory_NotExists", resourceCulture);
            }
        }
        
        public static string AA_Inventory_PartnerTypeWrong {
            get {
                return ResourceManager.GetString("AA_Inventory_PartnerTypeWrong", resourceCulture);
            }
        }
        
        public static string AA_Inventory_PickBatch_IsMaterial {
            get {
                return ResourceManager.GetString("AA_Inventory_PickBatch_IsMaterial", resourceCulture);
            }
        }
        
        public static string AA_Inventory_PriceDigits {
            get {
                return ResourceManager.GetString("AA_Inventory_PriceDigits", resourceCulture);
            }
        }
        
        /// <summary>
        /// ProcureMinBatchPositive and ProduceBatchPositive differ in both stem and wording, and
        /// each has its own entry.
        /// </summary>
        public static string AA_Inventory_ProcureMinBatchPositive {
            get {
                return ResourceManager.GetString("AA_Inventory_ProcureMinBatchPositive", resourceCulture);
            }
        }
        
        public static string AA_Inventory_ProduceBatchPositive {
            get {
                return ResourceManager.GetString("AA_Inventory_ProduceBatchPositive", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last property in this part of the class. Like the rest, it holds no state and fetches
        /// its entry with whatever resourceCulture holds when it is read.
        /// </summary>
        public static string AA_Inventory_ProduceBatchProperty {
            get {
                return ResourceManager.GetString("AA_Inventory_ProduceBatchProperty", resourceCulture);
            }
        }
    }
}
