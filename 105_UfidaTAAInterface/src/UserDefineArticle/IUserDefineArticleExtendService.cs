using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface.UserDefineArticle
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 用户自定义档案扩展服务，提供保存前后事件和其他额外逻辑
    /// </summary>
    public interface IUserDefineArticleExtendService
    {
        /// <summary>
        /// 创建档案
        /// </summary>
        /// <param name="articleName">档案名</param>
        /// <param name="dto">档案睹</param>
        void Create(string articleName, DTO dto);

        /// <summary>
        /// 修改档案
        /// </summary>
        /// <param name="articleName">档案名</param>
        /// <param name="dto">档案睹</param>
        void Update(string articleName, DTO dto);

        /// <summary>
        /// 删除档案
        /// </summary>
        /// <param name="articleName">档案名</param>
        /// <param name="dto">档案睹</param>
        void Delete(string articleName, DTO dto);
    }
}
