namespace Ufida.T.Account.Interface.Model
{
    /// <summary>
    /// 调用上下文中的执行信息
    /// </summary>
    public class PerformContext
    {
        public string UserId { get; set; }
    }
}
