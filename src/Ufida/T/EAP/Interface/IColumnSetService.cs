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
    }
}
