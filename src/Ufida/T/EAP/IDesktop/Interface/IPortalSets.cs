namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The settings of the portal.
    /// </summary>
    public interface IPortalSets
    {
        IDesktopPrivilege GetPortalPrivilege();
    }
}
