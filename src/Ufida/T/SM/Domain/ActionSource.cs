namespace Ufida.T.SM.Domain
{
    /// <summary>
    /// Where the action that sends a message to a third party came from.
    /// </summary>
    public enum ActionSource
    {
    }
}
