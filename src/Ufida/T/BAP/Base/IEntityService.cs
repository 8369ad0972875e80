namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The generic entity service (save, update, delete) that a business service interface inherits for its DTO type.
    /// </summary>
    public interface IEntityService<T>
    {
        /// <summary>
        /// A new DTO with its initial values.
        /// </summary>
        T GetInstance(object args);

        /// <summary>
        /// The DTO with the given ID; null when there is none.
        /// </summary>
        T FindById(object id);

        /// <summary>
        /// Saves the new DTO (its ID is set).
        /// </summary>
        void Create(T dto);

        /// <summary>
        /// Saves the changes of the DTO.
        /// </summary>
        void Update(T dto);

        void Delete(T dto);
    }
}
