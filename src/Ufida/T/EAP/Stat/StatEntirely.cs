using System;

namespace Ufida.T.EAP.Stat
{
    /// <summary>
    /// The statistics of one service method call.
    /// </summary>
    [Serializable]
    public class StatEntirely
    {
    }
}
