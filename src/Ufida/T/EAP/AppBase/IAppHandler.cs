namespace Ufida.T.EAP.AppBase
{
    /// <summary>
    /// A handler of an application event (AppEventDelegate), e.g. the loading of a voucher's print
    /// layout or print data.
    /// </summary>
    public interface IAppHandler
    {
        void AppEventHandler(object sender, AppEventArgs e);
    }
}
