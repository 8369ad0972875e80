namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The direction of a message on a client connection.
    /// </summary>
    public enum RouteType
    {
        REQUEST = 0,
        RESPONSE = 1,
        NEW_TOP_REQUEST = 2,
        SHORT_CONNECTION = 3
    }
}
