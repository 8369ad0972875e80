namespace Ufida.T.B2BMall.Interface
{
    /// <summary>
    /// Whether a sync sends only changed SKUs or every SKU.
    /// </summary>
    public enum B2BSkuSyncTyeEnum
    {
        /// <summary>
        /// 增量
        /// </summary>
        Incremental,
        /// <summary>
        /// 全量
        /// </summary>
        Full
    }
}
