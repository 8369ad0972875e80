namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The data service of grids and edit lists: finds their data and keeps each user's grid settings.
    /// </summary>
    public interface IFindDataService
    {
        /// <summary>
        /// Saves the number of rows a page of the grid (its table template) shows for the user.
        /// </summary>
        void UpdateGridPageSizeParam(string userId, string tableTemplateName, int pageSize);

        /// <summary>
        /// The fields of the voucher (or table) the user has no right to see, as the account set
        /// them up (自定义无权限字段).
        /// </summary>
        System.Collections.Generic.List<string> GetDefineNotAuthFieldString(string vchName);

        /// <summary>
        /// Whether the field is one of the set-up fields without right.
        /// </summary>
        bool IsDefineNotAuthField(string parentFieldName, string refLinkName, string fieldName, string fieldType, System.Collections.Generic.List<string> defineNotAuthFieldList);

        /// <summary>
        /// The fields of the voucher the user has no right to see.
        /// </summary>
        System.Collections.Generic.List<string> GetNotAuthFieldString(string vchName);

        /// <summary>
        /// The condition with the workflow's condition of the business (bizCode) added: the rows
        /// the user may see by the workflow.
        /// </summary>
        string GetWhereSQLByWF(string where, string bizCode);

        /// <summary>
        /// Whether the menu's function is a query-only version in the data source's account.
        /// </summary>
        bool IsQueryVersion(string dataSource, string menuCode);
    }
}
