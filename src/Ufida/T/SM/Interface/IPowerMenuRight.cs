using System.Data;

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

        /// <summary>
        /// The account's business rights: one row a function (column fun_seccode).
        /// </summary>
        DataTable GetBusinessRight();
    }
}
