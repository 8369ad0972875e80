using System.Collections;
using Ufida.T.AA.DTO.UserDefineArticle;

namespace Ufida.T.AA.Interface.UserDefineArticle
{
    /// <summary>
    /// ②业务接口，完成对数据的基本操作
    /// </summary>
    public interface IUserDefineArticleAPIService
    {
        /// <summary>
        /// 取得某一条自定义档案
        /// </summary>
        /// <param name="archiveName">档案名</param>
        /// <param name="recordName">档案id</param>
        /// <returns>IList</returns>
        IList Query(string archiveName, string recordName, string selectFields = "");

        /// <summary>
        /// 查询指定档案中的数据，用于第三方银行系统
        /// </summary>
        /// <param name="archiveName"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        IList QueryArchive(string archiveName, int pageIndex, int pageSize, string selectFields = "");
    }
}
