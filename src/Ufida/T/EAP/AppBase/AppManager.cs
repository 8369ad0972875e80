namespace Ufida.T.EAP.AppBase
{
    /// <summary>
    /// The application events of the web layer.
    /// </summary>
    public static class AppManager
    {
        public static readonly AppEvents Web = new AppEvents();
    }
}
