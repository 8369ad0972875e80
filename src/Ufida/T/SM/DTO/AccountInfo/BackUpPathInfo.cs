using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// 默认备份路径（IAccount.GetDefaultBackUpPath）
    /// </summary>
    [Serializable]
    public class BackUpPathInfo
    {
        /// <summary>
        /// 备份路径，未设置时为空
        /// </summary>
        public string BackUpPath { get; set; }
    }
}
