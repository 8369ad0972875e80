namespace Ufida.T.EAP.Aop.Connection
{
    /// <summary>
    /// The clients a broadcast goes to.
    /// </summary>
    public enum BroadCastTarget
    {
        AllClients
    }
}
