using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The base data of an account set: what account creation, deletion and carry-forward work on.
    /// </summary>
    [Serializable]
    public class AccountStruct
    {
        public string AccountID { get; set; }

        /// <summary>
        /// 账套号
        /// </summary>
        public int AccountNum { get; set; }

        /// <summary>
        /// 账套名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 账套的数据源（数据库）
        /// </summary>
        public string DsName { get; set; }

        /// <summary>
        /// 账套的产品版本号
        /// </summary>
        public string VersionNum { get; set; }

        /// <summary>
        /// The account's code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The account's number in the system database.
        /// </summary>
        public int DatabaseId { get; set; }

        /// <summary>
        /// The subscriber (tenant) of the cloud the account belongs to.
        /// </summary>
        public string SubscriberID { get; set; }

        /// <summary>
        /// The cloud organisation the account is bound to; empty when none.
        /// </summary>
        public string CloudOrganizationID { get; set; }

        /// <summary>
        /// The state of the account's cloud apps (1: opened).
        /// </summary>
        public int OpenCloudAppState { get; set; }
    }
}
