namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The signed-in user's rights on the portal.
    /// </summary>
    public interface IDesktopPrivilege
    {
        bool HasCCRetailPermission();
    }
}
