namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// 请求方式，与HTTP方法同名
    /// </summary>
    public enum HttpRequestType
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
