using System;

namespace Ufida.T.EAP.AccountUpdate
{
    /// <summary>
    /// The additional information a backup file carries about its account set.
    /// </summary>
    [Serializable]
    public class BackupFileAdditionalInfo
    {
        /// <summary>
        /// 账套ID
        /// </summary>
        public Guid AccountId { get; set; }

        /// <summary>
        /// 账套号
        /// </summary>
        public string AccountNum { get; set; }

        /// <summary>
        /// 账套名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 恢复到的数据源（数据库）
        /// </summary>
        public string DsName { get; set; }

        /// <summary>
        /// 账套数据库文件所在的目录
        /// </summary>
        public string AccountPath { get; set; }

        /// <summary>
        /// 备份时的产品版本号（补丁版本）
        /// </summary>
        public string VersionNum { get; set; }

        /// <summary>
        /// 备份时的产品版本类型（VersionTypeEnum 的名称）
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 账套类型
        /// </summary>
        public string AccountType { get; set; }

        /// <summary>
        /// 零售云备份的ID
        /// </summary>
        public string CCBackupId { get; set; }

        /// <summary>
        /// 零售云开通的功能（如 BCRetail）
        /// </summary>
        public string CCFunctions { get; set; }

        /// <summary>
        /// 纳税人类别
        /// </summary>
        public int TaxCate { get; set; }
    }
}
