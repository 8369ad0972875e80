using System;

namespace T
{
    /// <summary>
    /// The message that gave rise to an event (UEventInfo.M).
    /// </summary>
    [Serializable]
    public class M
    {
    }
}
