namespace Lanmeria.T.ES.Interface
{
    /// <summary>
    /// The e-commerce (Ali) authorisations of the account set.
    /// </summary>
    public interface IESAuthService
    {
        /// <summary>
        /// Clears the Ali shop authorisations kept for the cloud organisation in the data source.
        /// </summary>
        void ClearAliAuthStore(string orgId, string dataSource);
    }
}
