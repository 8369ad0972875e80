namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The pools kept in a session's AOP cache.
    /// </summary>
    public enum AopManifoldSubit
    {
        INTERCUTIONREFPOOLMANAGER,
        INTERCUTIONEQUALCHECKPOOLMANAGER,
        INTERCUTIONDELETEPOOLMANAGER
    }
}
