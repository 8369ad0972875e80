using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// The context of an account-set activation and its cloud user set-up.
    /// </summary>
    [Serializable]
    public class ActivateContext
    {
    }
}
