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
        /// 用户是否为账套管理员
        /// </summary>
        bool IsAccountManager(string userId);

        /// <summary>
        /// 用户（或角色）；没有时为 null
        /// </summary>
        Ufida.T.EAP.Privilege.DTO.UserDTO FindById(object id);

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

        /// <summary>
        /// 当前帐套的用户数
        /// </summary>
        int GetUserNum();

        /// <summary>
        /// 删除用户；不能删除时抛出 BusinessException（ErrorCode 为 Privilege 资源的键）
        /// </summary>
        bool Delete(Ufida.T.EAP.Privilege.UserDTO user);

        /// <summary>
        /// 用户和角色树（Id、ParentID、Name、RealName、Category、isStop、MarketingName）
        /// </summary>
        UFTable ConstructUserMenu();

        /// <summary>
        /// 用户所属的用户组（GroupId 列）
        /// </summary>
        UFTable FindUserGroup(string userId);

        /// <summary>
        /// 登录名为 name 的用户（id 列）
        /// </summary>
        UFTable GetUserByName(string name);

        /// <summary>
        /// 用户是否被单据或档案引用
        /// </summary>
        bool CheckUserRefed(string userId, string[] refs);

        /// <summary>
        /// 手机号 mobile 的用户所在的其他帐套数
        /// </summary>
        int GetAccCountByUserMobile(string mobile);

        /// <summary>
        /// 新增用户；达到授权的最大用户数时抛出 ExceedMaxUserNumberException
        /// </summary>
        bool Create(Ufida.T.EAP.Privilege.UserDTO user);

        /// <summary>
        /// 修改用户；removeGZQMaster 为是否解除工作圈主管
        /// </summary>
        bool Update(Ufida.T.EAP.Privilege.UserDTO user, bool? removeGZQMaster);

        /// <summary>
        /// 清除用户的会话缓存
        /// </summary>
        void ClearUserSessionCache(string userId);

        /// <summary>
        /// Clears the cloud app bindings kept for the user (its cloud organisation changes).
        /// </summary>
        void ClearCloudAppInfos(string userId);
    }
}
