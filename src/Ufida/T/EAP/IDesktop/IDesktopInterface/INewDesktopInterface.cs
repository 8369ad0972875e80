namespace Ufida.T.EAP.IDesktop.IDesktopInterface
{
    /// <summary>
    /// The new desktop.
    /// </summary>
    public interface INewDesktopInterface : IDesktopInterface
    {
    }
}
