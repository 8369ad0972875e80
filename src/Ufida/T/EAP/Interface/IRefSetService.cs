using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The reference (参照) settings of pop-up selection grids and the data they show.
    /// </summary>
    public interface IRefSetService
    {
        UFTable GetRefSetTableByDataSourceKey(string strRefDataSourceKey, string strDBAccount);

        UFTable GetRefGridTable(DataParas paras);

        /// <summary>
        /// The class tree of the reference (its CategoryTree), with its root's name.
        /// </summary>
        UFTable GetRefSelectListTreeTable(string strRefDataSourceKey, string strCategoryTree, out string strRootName, string strWhere, string strDBAccount);

        /// <summary>
        /// The class tree (left) and the records tree (right) of a tree reference, with its title.
        /// </summary>
        System.Data.DataSet GetRefSelectListTreeDataSet(string strRefDataSourceKey, string strCategoryData, string strCategoryTree, out string strTitle, string strDBAccount, string strWhere);

        /// <summary>
        /// A page of the rows of the reference's own SQL that meet the condition and the search
        /// (in the fields of strText), as a table and as the grid's XML.
        /// </summary>
        UFTable GetDataFromCustomQueryClause(string strSqlClause, string strText, string strWhere, string strSearch, int page, int pageSize, bool blnLoadAll, string strDBAccount);

        /// <summary>
        /// All the rows of the reference's own SQL that meet the condition.
        /// </summary>
        UFTable GetDataFromCustomQueryClause(string strSqlClause, string strText, string strWhere, string strDBAccount);

        /// <summary>
        /// The records of a tree reference (or of a tree SQL) that meet the condition, as one
        /// table or as a table a level.
        /// </summary>
        UFTable GetRefSelectTreeTable(string strRefDataSourceKey, string strText, string strWhere, bool blnOnlyDisplayEndNode);

        System.Data.DataSet GetRefSelectTreeDataSet(string strRefDataSourceKey, string strText, string strWhere, bool blnOnlyDisplayEndNode);

        string GetXmlDataFromCustomQueryClause(string strSqlClause, string strText, string strWhere, string strSearch, int page, int pageSize, bool blnLoadAll, string strDBAccount);

        /// <summary>
        /// The page of the reference's records the parameters ask for, as the grid's XML.
        /// </summary>
        string GetXMlRefData(DataParas paras);
    }
}
