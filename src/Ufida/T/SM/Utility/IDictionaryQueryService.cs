namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// Finds entries of the system dictionary.
    /// </summary>
    public interface IDictionaryQueryService
    {
        /// <summary>
        /// The stored entry with the name, tenant and value of the example; null without one.
        /// </summary>
        ISmDictionary GetEntity(SmDictionary example);
    }
}
