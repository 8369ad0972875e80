namespace Ufida.T.EAP.Message.DTO
{
    /// <summary>
    /// The kind of a message, by its stored number.
    /// </summary>
    public enum MessageType
    {
    }
}
