using System;

namespace Ufida.T.SM.ExternalAccount.DTO
{
    /// <summary>
    /// The binding of an external account to an account set.
    /// </summary>
    [Serializable]
    public class ExternalAccountBindingDTO
    {
    }
}
