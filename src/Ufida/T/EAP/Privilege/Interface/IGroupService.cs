using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 角色（用户组）服务
    /// </summary>
    public interface IGroupService
    {
        /// <summary>
        /// 角色；没有时为 null
        /// </summary>
        Ufida.T.EAP.Privilege.DTO.UserDTO FindById(string id);

        /// <summary>
        /// 角色下的用户（UserId 列）
        /// </summary>
        UFTable FindUser(string groupId);
    }
}
