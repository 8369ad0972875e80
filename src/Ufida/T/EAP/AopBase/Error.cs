namespace Ufida.T.EAP.AopBase
{
    /// <summary>
    /// 错误
    /// </summary>
    public class Error
    {
        public string ErrorCode { get; set; }

        public string Message { get; set; }
    }
}
