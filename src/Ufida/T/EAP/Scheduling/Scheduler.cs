namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// The scheduler of the instance pool's scheduled services.
    /// </summary>
    public class Scheduler
    {
    }
}
