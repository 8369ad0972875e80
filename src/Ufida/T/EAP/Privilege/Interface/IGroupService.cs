using System.Collections.Generic;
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

        /// <summary>
        /// 角色下的用户
        /// </summary>
        List<Ufida.T.EAP.Privilege.UserDTO> FindUserObjects(string groupId);

        /// <summary>
        /// CC（零售云）关注的角色：编码与 UFC 角色
        /// </summary>
        void GetCCConcernGroupList(out List<string> ccGroups, out List<string> ufcGroups);

        /// <summary>
        /// 角色名称是否已被使用（修改时不计角色 id 自身）
        /// </summary>
        bool CheckOnly(string name);

        bool CheckOnly(string id, string name);

        /// <summary>
        /// 角色的最大排序号
        /// </summary>
        int GetGroupMaxOrderNo();

        bool Create(Ufida.T.EAP.Privilege.UserDTO group);

        bool Update(Ufida.T.EAP.Privilege.UserDTO group);

        bool Delete(Ufida.T.EAP.Privilege.UserDTO group);

        /// <summary>
        /// 角色下是否有用户
        /// </summary>
        bool CheckUser(string groupId);

        /// <summary>
        /// 所有角色（id 列）
        /// </summary>
        UFTable FindAll();
    }
}
