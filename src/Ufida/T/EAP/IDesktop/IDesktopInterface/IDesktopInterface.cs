namespace Ufida.T.EAP.IDesktop.IDesktopInterface
{
    /// <summary>
    /// A desktop (the old or the new one) and the layout it gives a user.
    /// </summary>
    public interface IDesktopInterface
    {
        object GetMyDesktop(string code);
    }
}
