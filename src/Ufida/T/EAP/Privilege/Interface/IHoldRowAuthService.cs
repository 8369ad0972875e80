namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 数据权限服务: the records (rows) of an archive a user holds rights on.
    /// </summary>
    public interface IHoldRowAuthService
    {
        /// <summary>
        /// The condition that limits partner classes to those the current user holds rights on
        /// (its fields named with "PartnerClassDTO.").
        /// </summary>
        string GetUserPartnerClassAuth();

        /// <summary>
        /// Whether the user holds rights on the record of the DTO.
        /// </summary>
        bool IsHasRowObjectAuth(string userId, string dtoName, string id);
    }
}
