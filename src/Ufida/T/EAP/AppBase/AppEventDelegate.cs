namespace Ufida.T.EAP.AppBase
{
    /// <summary>
    /// A handler of an application event.
    /// </summary>
    public delegate void AppEventDelegate(object sender, AppEventArgs e);
}
