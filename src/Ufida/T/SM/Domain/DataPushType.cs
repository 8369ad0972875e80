namespace Ufida.T.SM.Domain
{
    /// <summary>
    /// The kind of data pushed to a third party (SendMessageToThirdExpand).
    /// </summary>
    public enum DataPushType
    {
    }
}
