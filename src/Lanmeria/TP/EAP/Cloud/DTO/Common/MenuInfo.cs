namespace Lanmeria.TP.EAP.Cloud.DTO.Common
{
    /// <summary>
    /// The enterprise app's menu: a backend user's information holds, under TableName, whether the
    /// user has joined the app.
    /// </summary>
    public static class MenuInfo
    {
        public const string TableName = "MenuInfo";
    }
}
