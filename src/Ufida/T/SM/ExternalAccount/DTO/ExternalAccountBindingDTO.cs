using System;

namespace Ufida.T.SM.ExternalAccount.DTO
{
    /// <summary>
    /// The binding of an external account to an account set.
    /// </summary>
    [Serializable]
    public class ExternalAccountBindingDTO
    {
        public string AccountName { get; set; }

        public ExternalAccountType ExternalAccountType { get; set; }

        public string ExternalUserID { get; set; }

        public string ExternalAccountNum { get; set; }
    }
}
