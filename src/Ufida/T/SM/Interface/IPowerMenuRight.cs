namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// The rights on the menus.
    /// </summary>
    public interface IPowerMenuRight
    {
        /// <summary>
        /// Whether menus are kept per tenant, given the account's ENABLETENANT setting.
        /// </summary>
        bool EnableTenant(bool enabled);
    }
}
