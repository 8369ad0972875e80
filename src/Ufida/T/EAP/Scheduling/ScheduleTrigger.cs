using System;

namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// A trigger of a scheduling unit: the next time it is to run.
    /// </summary>
    public interface ScheduleTrigger
    {
        DateTime next();
    }
}
