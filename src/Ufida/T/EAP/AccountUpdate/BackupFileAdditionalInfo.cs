using System;

namespace Ufida.T.EAP.AccountUpdate
{
    /// <summary>
    /// The additional information a backup file carries about its account set.
    /// </summary>
    [Serializable]
    public class BackupFileAdditionalInfo
    {
    }
}
