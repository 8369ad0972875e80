namespace Ufida.T.EAP.Aop.Http
{
    /// <summary>
    /// Whether a result is to be persisted by the client.
    /// </summary>
    public enum NeedPersister
    {
        FALSE = 0,
        TRUE = 1
    }
}
