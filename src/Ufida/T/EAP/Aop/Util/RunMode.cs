namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Where a scheduling unit runs: in the task server, or as a task of the web process.
    /// </summary>
    public enum RunMode
    {
        TaskServer,
        Task
    }
}
