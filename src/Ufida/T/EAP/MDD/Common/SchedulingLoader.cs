namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// Loads the scheduled services; its log is the service loader's schedule log.
    /// </summary>
    public sealed class SchedulingLoader
    {
        private SchedulingLoader()
        {
        }
    }
}
