namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 字典表服务
    /// </summary>
    public interface IDictionaryTableService
    {
        /// <summary>
        /// 获取账套号
        /// </summary>
        /// <returns>账套号数组</returns>
        string[] GetAccountNum();
    }
}
