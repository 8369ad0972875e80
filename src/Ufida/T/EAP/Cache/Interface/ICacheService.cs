namespace Ufida.T.EAP.Cache.Interface
{
    /// <summary>
    /// 缓存服务: the server's cache of business data.
    /// </summary>
    public interface ICacheService
    {
    }
}
