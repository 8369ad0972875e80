using System;

namespace Ufida.T.SM.AccountInfo.DTO
{
    /// <summary>
    /// The context of an account-set upgrade (the options operators run with it).
    /// </summary>
    [Serializable]
    public class UpgradeContext
    {
    }
}
