namespace Ufida.T.EAP.GZQ.DTO
{
    /// <summary>
    /// The kinds of the work circle's messages, by their stored number.
    /// </summary>
    public enum GZQMessage
    {
        Todo_UP,
        Upgrade,
        FunctionalChanges,
    }
}
