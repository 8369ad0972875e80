namespace Ufida.T.Account.Interface.Model
{
    /// <summary>
    /// 调用上下文中的日志信息
    /// </summary>
    public class LogInfo
    {
        public string UserId { get; set; }
    }
}
