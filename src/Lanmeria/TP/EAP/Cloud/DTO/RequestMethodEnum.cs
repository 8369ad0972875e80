namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The HTTP method of an open-platform request.
    /// </summary>
    public enum RequestMethodEnum
    {
        Get,

        Post
    }
}
