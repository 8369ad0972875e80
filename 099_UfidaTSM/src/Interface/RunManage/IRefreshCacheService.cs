namespace Ufida.T.SM.Interface.RunManage
{
    /// <summary>
    ///   刷新分布式缓存
    /// </summary>
    public interface IRefreshCacheService
    {
        /// <summary>
        /// 清空任务执行中占用的互斥锁
        /// </summary>
        /// <param name="lockTime"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        int ClearAllException(string lockTime, string version);

        /// <summary>
        ///根据条件更新任务状态
        /// </summary>
        /// <param name="strWhere"></param>
        void RefreshTaskTime(string strWhere);

        /// <summary>
        ///根据条件清空任务
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        int Remove(string strWhere);

        /// <summary>
        /// 清空互斥锁
        /// </summary>
        void ResetMutex();


        /// <summary>
        /// 更新指定账套的服务缓存
        /// </summary>
        /// <param name="key"></param>
        void UpdateCache(string key);

        /// <summary>
        /// 清除指定账套的服务缓存
        /// </summary>
        /// <param name="key"></param>
        void DeleteCache(string key);
    }
}
