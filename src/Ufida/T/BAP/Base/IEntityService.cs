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
    }
}
