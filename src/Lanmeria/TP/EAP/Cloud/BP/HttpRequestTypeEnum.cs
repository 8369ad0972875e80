namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The HTTP method of a cloud request (CSPRequestContent.RequestType).
    /// </summary>
    public enum HttpRequestTypeEnum
    {
        Get,

        Post,

        Put,

        Delete
    }
}
