using System.Collections.Generic;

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
        /// The condition that limits the records of the DTO (its fields named with "DTOName.") to
        /// those the current user holds rights on.
        /// </summary>
        string GetDataAuthSql(string dtoName);

        /// <summary>
        /// Whether the user holds rights on the record of the DTO.
        /// </summary>
        bool IsHasRowObjectAuth(string userId, string dtoName, string id);

        /// <summary>
        /// 以源用户的数据授权覆盖目标用户的数据授权
        /// </summary>
        bool CoverDataAuth(string suserId, string tuserId);

        /// <summary>
        /// Refreshes the row authorisation data after archives of the DTO changed (in the item
        /// named) or were created; the ids of the archives, none for all.
        /// </summary>
        void ArchivesChanged(string dtoName, string itemName, List<int> ids);

        void ArchivesCreated(string dtoName, List<int> ids);
    }
}
