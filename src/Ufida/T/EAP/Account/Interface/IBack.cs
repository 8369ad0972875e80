using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Account.Interface
{
    /// <summary>
    /// The account back-up service and the additional settings kept with it.
    /// </summary>
    public interface IBack
    {
        /// <summary>
        /// The rows of one additional setting (e.g. "RSSERVER": the value, then 1 when enabled).
        /// </summary>
        UFTable GetPrintAdditionalInfo(string name);
    }
}
