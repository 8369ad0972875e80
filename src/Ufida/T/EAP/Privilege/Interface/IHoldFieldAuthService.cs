namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 字段权限服务: the rights a user holds on the fields of a menu's field group.
    /// </summary>
    public interface IHoldFieldAuthService
    {
        /// <summary>
        /// The user's right on the field group of the menu: below 1 none, 1 and above at least
        /// to see it.
        /// </summary>
        int GetFieldAuthType(string userId, string menuCode, string fieldGroup);
    }
}
