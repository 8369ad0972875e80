namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Receives a broadcast: its information, message and target identity.
    /// </summary>
    public delegate void BroadcastListener(BroadcastInfo info, string message, string indentify);
}
