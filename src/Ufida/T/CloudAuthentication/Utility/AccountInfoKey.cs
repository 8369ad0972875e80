namespace Ufida.T.CloudAuthentication.Utility
{
    /// <summary>
    /// The cache keys of the account information.
    /// </summary>
    public static class AccountInfoKey
    {
        /// <summary>
        /// The key of an account's information by its code.
        /// </summary>
        public static string CreateKey_AccCode(string accCode)
        {
            return "AccountInfo_AccCode_" + accCode;
        }
    }
}
