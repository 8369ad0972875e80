namespace Ufida.T.EAP.Aop.Ipc
{
    /// <summary>
    /// Work queued on a pipe manager's pool.
    /// </summary>
    public delegate void ThreadPoolExecute(object state);
}
