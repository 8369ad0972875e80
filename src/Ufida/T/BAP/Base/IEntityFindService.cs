namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The generic find service (by id, by condition, paged) that a business service interface inherits for its DTO type.
    /// </summary>
    public interface IEntityFindService<T>
    {
        /// <summary>
        /// The DTOs (with the listed fields) that meet the condition.
        /// </summary>
        System.Collections.IList FindList(string selectFields, string condition);

        /// <summary>
        /// The DTO with the given ID, read without the user's data permissions; null when there is none.
        /// </summary>
        T FindByIdNoAuth(object id);

        /// <summary>
        /// The DTO with the given ID, with the listed fields only; null when there is none.
        /// </summary>
        T FindById(string selectFields, object id);

        /// <summary>
        /// Like FindList, without the user's data permissions.
        /// </summary>
        System.Collections.IList FindListNoAuth(string selectFields, string condition);

        /// <summary>
        /// Like FindList, for a tree of DTOs: the DTOs down to the level.
        /// </summary>
        System.Collections.IList FindListWithLevel(string selectFields, string condition, int level);

        /// <summary>
        /// The listed fields of the DTOs that meet the condition (which may end with an order), as
        /// a table.
        /// </summary>
        Ufida.T.EAP.Data.UFTable FindTable(string selectFields, string condition);

        /// <summary>
        /// The number of DTOs of the type of dto that meet the condition.
        /// </summary>
        int FindTotalCount(T dto, string condition);
    }
}
