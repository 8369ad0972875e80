using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The settings of backing up to OSS storage.
    /// </summary>
    [Serializable]
    public class Backup2OssSetInfo
    {
    }
}
