namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 动作授权：把一个用户或角色的权限授予（state 为 true）或收回（false）另一个用户或角色。
    /// </summary>
    public interface IOperationAuthService
    {
        /// <summary>
        /// 人员授权。sType：1 操作授权；2 助理授权（被授予的人员设置为助理）。retInfo 为提示信息。
        /// </summary>
        bool AssistantAuth(string suserId, string tuserId, bool state, int sType, out string retInfo);

        /// <summary>
        /// 按用户所属角色（userGroupId）授权给人员。
        /// </summary>
        bool AssistantUserAuth(string userGroupId, string suserId, string tuserId, bool state, int sType, out string retInfo);

        /// <summary>
        /// 角色授权。sType：1 给用户分配角色；2 给角色分配角色。
        /// </summary>
        bool AssistantGroupAuth(string suserId, string groupId, bool state, int sType, out string retInfo);

        /// <summary>
        /// 团队成员（2）和团队角色（3）授权。
        /// </summary>
        bool AssistantBelongGroupAuth(string suserId, string tuserId, bool state, int sType);
    }
}
