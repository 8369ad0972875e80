namespace Ufida.T.EAP.AopBase
{
    /// <summary>
    /// 错误结果
    /// </summary>
    public class ErrorResult
    {
        public Error Error { get; set; }
    }
}
