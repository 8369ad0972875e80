using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// The context an account set is created in (IProductPolicy.CanCreateAccount).
    /// </summary>
    [Serializable]
    public class AccountContext
    {
    }
}
