namespace Ufida.T.EAP.Aop.Connection
{
    /// <summary>
    /// Broadcasts to the clients whose session holds the value under the key.
    /// </summary>
    public delegate void LocalBroadcastDelegateWithSessionCondition(object info, string message, string indentify, object sessionKey, object value, bool priority);
}
