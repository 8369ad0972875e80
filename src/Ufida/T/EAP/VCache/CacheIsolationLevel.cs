namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// How a cache read is isolated from concurrent writers.
    /// </summary>
    public enum CacheIsolationLevel
    {
        SERIALIZABLE
    }
}
