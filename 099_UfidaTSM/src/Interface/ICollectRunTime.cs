namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Captures database operations at run time for diagnosis.
    /// </summary>
    public interface ICollectRunTime
    {
        /// <summary>
        /// 开始捕获数据操作
        /// </summary>
        void StartCollect();

        /// <summary>
        /// 清空日志记录。
        /// 目前是方便测试、开发使用
        /// </summary>
        void ClearCollectInfo();

        /// <summary>
        /// 获取捕获到的数据操作
        /// </summary>
        /// <returns></returns>
        System.Data.DataTable GetCollectInfo();

        /// <summary>
        /// Runs a self test of the capture.
        /// </summary>
        void Test();
    }
}
