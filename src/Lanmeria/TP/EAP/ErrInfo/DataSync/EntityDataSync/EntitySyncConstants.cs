namespace Lanmeria.TP.EAP.ErrInfo.DataSync.EntityDataSync
{
    /// <summary>
    /// 实体数据推送云端的常量
    /// </summary>
    public static class EntitySyncConstants
    {
        /// <summary>
        /// The temporary table a table's rows are staged in while they are pushed ({0}: the table).
        /// </summary>
        public const string SyncCloudTempTableNameTpl = "#SyncCloud_{0}";

        /// <summary>
        /// The timestamp column of the synchronised tables.
        /// </summary>
        public const string TSColName = "ts";
    }
}
