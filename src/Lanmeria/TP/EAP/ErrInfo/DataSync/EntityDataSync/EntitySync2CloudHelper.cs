using System.Data;
using Lanmeria.TP.EAP.Cloud.BP;
using Ufida.T.EAP.DataStruct.Context;

namespace Lanmeria.TP.EAP.ErrInfo.DataSync.EntityDataSync
{
    /// <summary>
    /// 实体数据推送云端: pushes one table of an account (tenant) to the cloud through the sync BPs.
    /// </summary>
    public class EntitySync2CloudHelper
    {
        private readonly string idAccount;
        private readonly long tenantId;
        private readonly string tenant;
        private readonly string tableName;
        private readonly DataTable data;

        public EntitySync2CloudHelper(string idAccount, long tenantId, string tenant, string tableName, DataTable data)
        {
            this.idAccount = idAccount;
            this.tenantId = tenantId;
            this.tenant = tenant;
            this.tableName = tableName;
            this.data = data;
        }

        /// <summary>
        /// 推送时的临时表名
        /// </summary>
        public string TempTableName { get; set; }

        /// <summary>
        /// The largest key the last push reported ("" when the table has no PKID column).
        /// </summary>
        public string MaxTS { get; private set; }

        /// <summary>
        /// 开始推送
        /// </summary>
        public void Emit()
        {
            AccountStruct account = new AccountStruct { Code = idAccount, DatabaseId = (int)tenantId, SubscriberID = tenant };
            new SynchronizeHelper().Synchronize(account, data, null, maxTS => this.MaxTS = maxTS);
        }
    }
}
