namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// The application that runs the scheduled services read from the system database.
    /// </summary>
    public enum ScheduleRunInApp
    {
    }
}
