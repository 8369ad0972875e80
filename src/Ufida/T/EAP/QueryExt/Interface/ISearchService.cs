using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.EAP.QueryExt.Interface
{
    /// <summary>
    /// 查询方案服务: the search plans a user saved for a search page.
    /// </summary>
    public interface ISearchService
    {
        /// <summary>
        /// The SQL where clause of the search plan now in use on the search page (searchName);
        /// empty or "1=1" when it sets no condition.
        /// </summary>
        string GetCurrentSearchPlanSQLWhere(string searchName, SearchStyle searchStyle);

        /// <summary>
        /// The search plan now in use on the search page (searchName), with its items.
        /// </summary>
        SearchPlanInfo GetCurrentSearchPlan(string searchName, SearchStyle searchStyle);

        /// <summary>
        /// The search plan the user (userId) now uses on the search page (searchName).
        /// </summary>
        SearchPlanInfo GetCurrentSearchPlan(string searchName, SearchStyle searchStyle, string userId);

        /// <summary>
        /// The user's default search plan of the search page; its UserID is empty when the user
        /// saved none.
        /// </summary>
        SearchPlanInfo GetDefaultSearchPlan(string searchName, SearchStyle searchStyle);
    }
}
