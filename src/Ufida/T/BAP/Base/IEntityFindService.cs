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
    }
}
