using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// 备份到云端的一个账套备份（IAccount.CloudBackUpAndUpload）
    /// </summary>
    [Serializable]
    public class CloudBackUpInfo
    {
        public string databaseName { get; set; }
        public string AccNum { get; set; }
        public string AccName { get; set; }
        public DateTime backDate { get; set; }
        public string backPath { get; set; }
        public string backFileName { get; set; }
        /// <summary>
        /// 备份方式，如 admin（系统管理中的账套备份）
        /// </summary>
        public string backType { get; set; }
        public string dataId { get; set; }
    }
}
