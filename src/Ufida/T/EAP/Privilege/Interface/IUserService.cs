using System.Collections.Generic;
using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 用户服务
    /// </summary>
    public interface IUserService
    {
        /// <summary>
        /// The user signed in to the current session.
        /// </summary>
        Ufida.T.EAP.Privilege.DTO.UserDTO GetCurrentUser();

        /// <summary>
        /// 用户（或角色）；没有时为 null
        /// </summary>
        Ufida.T.EAP.Privilege.DTO.UserDTO FindById(string id);

        /// <summary>
        /// 用户所属的角色
        /// </summary>
        List<Ufida.T.EAP.Privilege.UserDTO> FindGroupObjects(string userId);

        /// <summary>
        /// 授权复制可选的用户和角色树（Id、ParentID、Name、RealName、Category）。isUser 为 true 时
        /// 为人员授权复制，否则为角色授权复制；userId 为复制的源。
        /// </summary>
        UFTable ConstructAuthCopy(bool isUser, string userId);

        /// <summary>
        /// 用户（或角色）是否属于总部营销机构
        /// </summary>
        bool IsHeadMarketingOrgan(string id);

        /// <summary>
        /// 符合条件（whereSql）的用户
        /// </summary>
        IList<Ufida.T.EAP.Privilege.DTO.UserDTO> FindList(string whereSql);
    }
}
