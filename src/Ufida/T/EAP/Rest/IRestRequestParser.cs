namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// Rest请求解析器：把请求解析成上下文
    /// </summary>
    public interface IRestRequestParser
    {
        /// <summary>
        /// 解析得到的上下文
        /// </summary>
        RestContext RestContext { get; }

        /// <summary>
        /// 解析请求
        /// </summary>
        void Parse();
    }
}
