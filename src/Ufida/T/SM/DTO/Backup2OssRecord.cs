using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// One record of a backup uploaded to OSS storage.
    /// </summary>
    [Serializable]
    public class Backup2OssRecord
    {
    }
}
