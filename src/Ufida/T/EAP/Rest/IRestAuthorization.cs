namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// Rest鉴权：鉴权通过后调用当前请求的方法
    /// </summary>
    public interface IRestAuthorization
    {
        /// <summary>
        /// 鉴权入口
        /// </summary>
        object Invoke(RestContext context);
    }
}
