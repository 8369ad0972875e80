namespace NetJoin.Client.Utility.Logging
{
    /// <summary>
    /// 客户端工具的日志管理
    /// </summary>
    public static class LogManager
    {
    }
}
