using Ufida.T.EAP.Query.DTO;
using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.EAP.Query.Interface
{
    /// <summary>
    /// The saved queries of the users.
    /// </summary>
    public interface IQueryConfig
    {
        /// <summary>
        /// The user's common query of the function and search style; null when the user has none.
        /// </summary>
        QueryConfigDTO GetMyCommonQuery(string functionName, string userCode, SearchStyle searchStyle);
    }
}
