namespace Ufida.T.EAP.AopBase
{
    /// <summary>
    /// 调试时返回的错误项
    /// </summary>
    public class Errors
    {
        public Errors(string code, string message)
        {
            this.Code = code;
            this.Message = message;
        }

        public string Code { get; set; }

        public string Message { get; set; }
    }
}
