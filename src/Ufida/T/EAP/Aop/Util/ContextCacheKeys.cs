namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The pools kept in the call context.
    /// </summary>
    public enum ContextCacheKeys
    {
        INTERCUTIONREFPOOLMANAGER,
        INTERCUTIONEQUALCHECKPOOLMANAGER,
        INTERCUTIONDELETEPOOLMANAGER
    }
}
