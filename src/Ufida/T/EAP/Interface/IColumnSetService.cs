using System.Collections.Generic;
using System.Collections.Specialized;
using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The column sets (栏目设置) of grids: each user's saved layout of a column-set solution, with
    /// the width, order, display, precision and sort of its fields; idSearchPlan names the layout
    /// saved for one search plan.
    /// </summary>
    public interface IColumnSetService
    {
        Dictionary<string, string> GetDropDownGridAllColumns();

        Dictionary<string, string> GetDropDownGridAllMatchModes();

        /// <summary>
        /// The fields of the layout, one row each (Field, Caption, Width, Align, Fixed, Precision,
        /// ColumnFormatString, IsSystem, IsTotal, Display, MustSelect, ...).
        /// </summary>
        UFTable GetGridValidFieldsInfor(string strCategoryData, string strUserId, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, bool blnAll);

        UFTable GetGridValidFieldsInfor(string strCategoryData, string strUserId, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, bool blnAll, string sourceVoucherTypeCode);

        UFTable GetGridValidFieldsInfor(string strCategoryData, string strUserId, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, bool blnAll, int idSearchPlan);

        UFTable GetGridValidFieldsInfor(string strCategoryData, string strUserId, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, bool blnAll, string sourceVoucherTypeCode, int idSearchPlan);

        string GetSumFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode);

        string GetSumFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode, int idSearchPlan);

        bool ChangeGridColumnWidth(string strUserId, string strColumnSetSolutionName, string strField, int intNewWidth);

        bool ChangeGridColumnWidth(string strUserId, string strColumnSetSolutionName, string strField, int intNewWidth, int idSearchPlan);

        bool ChangeGridColumnOrder(string strUserId, string strColumnSetSolutionName, string strColumnName_Left, string strColumnName_Right);

        bool ChangeGridColumnOrder(string strUserId, string strColumnSetSolutionName, string strColumnName_Left, string strColumnName_Right, int idSearchPlan);

        bool ChangeGridColumnOrderForSmartGrid(string strUserId, string strColumnSetSolutionName, string strColumnName_Left, string strColumnName_Right);

        string[] GetNeedSumColumnCollection(string strUserId, string strColumnSetSolutionName);

        string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName);

        string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, bool brackets);

        string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, bool brackets, int idSearchPlan);

        string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, string strDTOName);

        string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, string strDTOName, bool brackets);

        string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, string strDTOName, int idSearchPlan);

        bool SetColumnSetFieldDisplayValue(string strSolutionName, string strFieldName, bool blnDisplay);

        bool SetColumnSetFieldSystemValue(string strSolutionName, string strFieldName, bool blnIsSystem);

        string GetSelectFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode);

        string GetSelectFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode, int idSearchPlan);

        bool SetColumnSetFieldPrecisionValue(string strSolutionName, string strFieldName, int intPrecision);

        /// <summary>
        /// The fields of the solution that have a precision: field name, number of decimals.
        /// </summary>
        NameValueCollection GetColumnSetPrecisionFields(string strColumnSetSolutionName);

        /// <summary>
        /// The user's saved columns of the solution, one row each (Field, Caption, Width, Align,
        /// OrderMode, IsMergeColumn, ColPos, Key, IsTotal, Display, Fixed, idParent, ...); only the
        /// table-head columns when blnOnlyTableHead; idSearchPlan null: the layout of no search plan.
        /// </summary>
        UFTable GetColumnSetTable(string strColumnSetSolutionName, string strUserId, bool blnDefault, string strDBAccount, bool blnAll, string strBussCode, bool blnOnlyTableHead, int? idSearchPlan);

        UFTable GetColumnSetTable(string strColumnSetSolutionName, string strUserId, bool blnDefault, string strDBAccount, bool blnAll, string strBussCode, int? idSearchPlan);

        /// <summary>
        /// The columns saved for a source voucher type (the layout of a voucher generated from it).
        /// </summary>
        UFTable GetColumnSetTable(string strColumnSetSolutionName, string strUserId, bool blnDefault, string strDBAccount, bool blnAll, string strBussCode, string sourceVoucherTypeCode, int? idSearchPlan = null);

        /// <summary>
        /// The solution's own settings, one row (IsShowDetail, IsFirstShowDetail, IsTotal).
        /// </summary>
        UFTable GetColumnSetSolutionTable(string strColumnSetSolutionName, string strUserId, bool blnDefault, string strDBAccount);

        UFTable GetColumnSetSolutionTable(string strColumnSetSolutionName, string strUserId, bool blnDefault, string strDBAccount, int idSearchPlan);

        /// <summary>
        /// Whether the drop-down grid's columns can be marked for fuzzy search (模糊查找).
        /// </summary>
        bool GetColumnSetIsRearch(string strColumnSetSolutionName, string strUserId);

        /// <summary>
        /// The references a record rule value names (their settings, one dictionary a reference),
        /// and the setting stored under a key.
        /// </summary>
        List<Dictionary<string, string>> GetRefInfoByRuleValue(string strRuleValue);

        void SetRefInfoByRuleValue(string key, string value);

        /// <summary>
        /// The columns a reference's search box offers (Field, Title, Fieldtype, Precision).
        /// </summary>
        UFTable GetRefCurrentSearchColumnsTable(string strCategoryData, string strColumnSetSolutionName, string strUserId, string strDBAccount, string strBussCode, string strSearchFields);
    }
}
