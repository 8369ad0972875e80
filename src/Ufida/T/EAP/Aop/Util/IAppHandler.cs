namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Checks the applications registered with the service loader before their services load.
    /// </summary>
    public interface IAppHandler
    {
        void checkApps();
    }
}
