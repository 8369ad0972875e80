namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// The messages of the message center.
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// The definition of the alert (message type) of the code, its parts comma-separated; the
        /// fourth names the query solution ("SolutionID=…").
        /// </summary>
        string GetMessageTypeByCode(string code);
    }
}
