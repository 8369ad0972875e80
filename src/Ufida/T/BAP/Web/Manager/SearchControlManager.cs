using Ufida.T.EAP.Aop;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.QueryExt.Interface;

namespace Ufida.T.BAP.Web.Manager
{
    /// <summary>
    /// The conditions of the search controls of the pages.
    /// </summary>
    public class SearchControlManager
    {
        /// <summary>
        /// The condition of the search plan the user has in use on the search; " 1=1 " when the
        /// plan sets none.
        /// </summary>
        public static string GetSeachSql(string searchName, SearchStyle style)
        {
            string where = (ServiceFactory.getService() as ISearchService).GetCurrentSearchPlanSQLWhere(searchName, style);
            return string.IsNullOrWhiteSpace(where) ? " 1=1 " : where;
        }
    }
}
