namespace Ufida.T.EAP.LinkerExt.Interface
{
    /// <summary>
    /// The users of the account set's linker (connector) to the cloud enterprise.
    /// </summary>
    public interface ILinkerUserManageService
    {
        /// <summary>
        /// Clears the linker users kept for the account set (its cloud enterprise changed).
        /// </summary>
        void ClearData();
    }
}
