namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The work of a thread.
    /// </summary>
    public interface IThreadRunnable
    {
        void Run();
    }
}
